/*
 * Keeps a stored history of events (History entries with a Verb) for each system, and fans each
 * entry out to per-object views for the system, site, channel, group and user. WriteAsync picks
 * the log identity that an entry is filed under. Dispatch then updates hit counts, moves the
 * affected views to the front of the Primary's LRU list, raises announcements and queues a Work
 * item, which a writer thread drains through Flush. Read requests go through a second queue and a
 * reader thread in the same way. Each thread is started on demand and exits after three idle
 * seconds. Reindex clears the derived files and per-object views, then rebuilds them by passing
 * the stored entries through Replay in blocks of 64; Remove deletes a system's files.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Types
{
	public class Past
	{
		/// <summary>
		/// Suffix of the history data files, as Primary opens them.
		/// </summary>
		public const string Content = "{8F1A4C71-85B4-407C-ADF6-50F9239AA664}";

		/// <summary>
		/// Root under which RootPath builds every per-system directory. GetPath returns false while
		/// this directory does not exist.
		/// </summary>
		public DirectoryInfo Folder { get => folder; set => folder = value; }

		/// <summary>
		/// When false, WriteAsync and Remove return at once. Read, GetPath and Reindex do not check
		/// it.
		/// </summary>
		public bool Logging { get => logging; set => logging = value; }

		private DirectoryInfo folder;

		/// <summary>
		/// Filled by Dispatch on the caller's thread and emptied by WriteLoop on the writer thread.
		/// </summary>
		private readonly ConcurrentQueue<Work> writes = new ConcurrentQueue<Work>();

		/// <summary>
		/// Filled by Read and emptied by ReadLoop on the reader thread.
		/// </summary>
		private readonly ConcurrentQueue<Load> reads = new ConcurrentQueue<Load>();

		/// <summary>
		/// The most recently started read thread. It is joined before a replacement starts, so at
		/// most one read loop runs.
		/// </summary>
		private Thread reader;

		/// <summary>
		/// The most recently started write thread, joined in the same way before a replacement
		/// starts.
		/// </summary>
		private Thread writer;

		/// <summary>
		/// 1 while a read loop owns the reads queue, 0 otherwise. Read moves it from 0 to 1, and
		/// ReadLoop moves it back after three idle seconds. It is volatile so that the loop's check
		/// sees changes made by other threads.
		/// </summary>
		private volatile int reading;

		/// <summary>
		/// The same 0/1 ownership flag for the writes queue, set by Dispatch and cleared by
		/// WriteLoop.
		/// </summary>
		private volatile int writing;

		/// <summary>
		/// Supplies Context, which is handed to view writes and reads and used to post callbacks,
		/// Container.Factory for journaling and announcements, and Radios for Flush.
		/// </summary>
		private Store store;

		private bool logging = true;

		/// <summary>
		/// Folder is only built here, not created. ReindexCore creates each system's root directory
		/// before it lists files.
		/// </summary>
		public Past(Store x)
		{
			Folder = new DirectoryInfo(Module.cd<string>(1372048076u));
			store = x;
		}

		/// <summary>
		/// One queued read. DrainReads hands all of its fields to View.ReadAsync, and Action is
		/// called with a Span and a long.
		/// </summary>
		public struct Load
		{
			public View View;

			public Primary Primary;

			public Span Span;

			public long Cursor;

			public Action<Span, long> Action;
		}

		/// <summary>
		/// One queued write. Part comes from History.Filter, Recent has SoC and LCN already chosen,
		/// Hide is computed from the objects involved, and Views is the fixed list Flush writes to.
		/// </summary>
		public struct Work
		{
			public Partition Part;

			public History Recent;

			public Primary Primary;

			public bool Hide;

			public View[] Views;
		}

		/// <summary>
		/// Records a live entry heard on a VFO. The entry is dropped when logging is off, when the
		/// VFO has no current channel or site, or when Filter rejects it. Otherwise it is handed to
		/// Dispatch with SoC and LCN set so that ReplayBlock can later find the site again.
		/// </summary>
		public void WriteAsync(VFO vfo, History recent)
		{
			if (!Logging)
			{
				return;
			}
			Work work = default(Work);
			work.Recent = recent;
			if (vfo.Current == null || vfo.Current.Site == null)
			{
				return;
			}
			// Filter decides whether the entry is kept and also yields the partition that every
			// view write uses.
			if (!recent.Filter(out work.Part))
			{
				return;
			}
			// The Primary belongs to the delegate of the site's system, so zones that share a
			// delegate share one history.
			work.Primary = GetPrimary(vfo.Current.Site.System.Delegate);
			// Start value only; every branch of the switch below overwrites SoC.
			work.Recent.SoC = vfo.Current.Site.LogID;
			// For verbs tied to a traffic channel, SoC becomes the LogID of the channel at the
			// entry's LCN, which ReplayBlock resolves through Channels. For every other verb, SoC
			// and LCN are taken from the VFO's current channel.
			switch (recent.Verb)
			{
				case Verbs.GrantGroup:
				case Verbs.GrantUser:
				case Verbs.ContinueGroup:
				case Verbs.ContinueUser:
				case Verbs.BSI:
				case Verbs.BSICallsign:
				case Verbs.BSIAddress:
				case Verbs.Upload:
				case Verbs.Download:
				case Verbs.GrantPatch:
				case Verbs.ContinuePatch:
					{
						Channel channel = vfo.Current.Site.channel(recent.LCN);
						work.Recent.SoC = channel.LogID;
						break;
					}
				default:
					{
						work.Recent.SoC = vfo.Current.LogID;
						work.Recent.LCN = vfo.Current.LCN;
						break;
					}
			}
			Dispatch(vfo.Current.Site, work);
		}

		/// <summary>
		/// Queues a view read and makes sure a reader thread is running. The span is passed on as
		/// new Span(span), built from the caller's argument. The callback runs from View.ReadAsync
		/// on the reader thread, which receives store.Context.
		/// </summary>
		public void Read(
			View view,
			Primary primary,
			Span span,
			long cursor,
			Action<Span, long> action)
		{
			Load load;
			load = default(Load);
			load.View = view;
			load.Primary = primary;
			load.Span = new Span(span);
			load.Cursor = cursor;
			load.Action = action;
			reads.Enqueue(load);
			// Only the caller that moves the flag from 0 to 1 starts a thread. When the flag is
			// already 1, a running loop will dequeue the item.
			if (Interlocked.CompareExchange(ref reading, 1, 0) != 0)
			{
				return;
			}
			// The previous thread has already cleared the flag and is exiting. Joining it first
			// means two read loops never drain the queue at once.
			if (reader != null)
			{
				reader.Join();
			}
			reader = new Thread(ReadLoop);
			reader.Start();
		}

		/// <summary>
		/// Placebo systems are filed by LogID and all others by ID. In both cases the path sits
		/// under Folder and the system's Protocol.
		/// </summary>
		private string RootPath(System system)
		{
			if (system.Placebo)
			{
				return string.Format(Module.cf<string>(4249080006u), Folder.FullName, system.Protocol, system.LogID);
			}
			return string.Format(Module.ce<string>(2086364964u), Folder.FullName, system.Protocol, system.ID);
		}

		/// <summary>
		/// The system-wide path: the root path combined with a fixed name. Remove uses the
		/// directory containing it as the zone's directory.
		/// </summary>
		private string PathOf(System system)
		{
			string text = RootPath(system);
			return string.Format(Module.cc<string>(791305384u), text, Module.cc<string>(2811618967u));
		}

		/// <summary>
		/// Site paths are keyed by the site's LogID plus the caller's suffix, under the system
		/// root.
		/// </summary>
		private string PathOf(Site site, string suffix)
		{
			string text = RootPath(site.System);
			return string.Format(Module.cd<string>(722386967u), text, site.LogID, suffix);
		}

		/// <summary>
		/// Channel paths combine the site LogID and the channel LogID with the suffix.
		/// </summary>
		private string PathOf(Channel channel, string suffix)
		{
			string text = RootPath(channel.Site.System);
			return string.Format(Module.cc<string>(1961269982u), new object[]
			{
				text,
				channel.Site.LogID,
				channel.LogID,
				suffix
			});
		}

		/// <summary>
		/// Group paths are keyed by the group ID under the group's own system root.
		/// </summary>
		private string PathOf(Group group, string suffix)
		{
			string text = RootPath(group.System);
			return string.Format(Module.cd<string>(1793119894u), text, group.ID, suffix);
		}

		private string PathOf(User user, string suffix)
		{
			string text = RootPath(user.System);
			return string.Format(Module.cg<string>(1238877661u), text, user.ID, suffix);
		}

		/// <summary>
		/// Moves the view to index 0 of the LRU list and returns it. Removing before inserting
		/// keeps each view in the list only once. The three overloads below do the same for
		/// channels, groups and users.
		/// </summary>
		private View Touch(Primary primary, Site st)
		{
			primary.LRU.Remove(st.View);
			primary.LRU.Insert(0, st.View);
			return st.View;
		}

		private View Touch(Primary primary, Channel chan)
		{
			primary.LRU.Remove(chan.View);
			primary.LRU.Insert(0, chan.View);
			return chan.View;
		}

		private View Touch(Primary primary, Group gr)
		{
			primary.LRU.Remove(gr.View);
			primary.LRU.Insert(0, gr.View);
			return gr.View;
		}

		private View Touch(Primary primary, User ent)
		{
			primary.LRU.Remove(ent.View);
			primary.LRU.Insert(0, ent.View);
			return ent.View;
		}

		/// <summary>
		/// The Primary is created on first use and stored on the delegate system, so later calls
		/// for that system or any system with the same delegate return the same instance.
		/// </summary>
		public Primary GetPrimary(System system)
		{
			system = system.Delegate;
			if (system.Primary == null)
			{
				system.Primary = new Primary(system, this);
			}
			return system.Primary;
		}

		/// <summary>
		/// Builds a storage path for a site, channel, group, user or system. It returns false, with
		/// path left as an empty string, when Folder is missing, when the owner's system chain is
		/// incomplete (for example a Channel whose Site is null), or when the owner is of any other
		/// type.
		/// </summary>
		public bool GetPath(object owner, string suffix, out string path)
		{
			path = string.Empty;
			if (!Folder.Exists)
			{
				return false;
			}
			if (owner is Site)
			{
				Site site = owner as Site;
				if (site.System == null)
				{
					return false;
				}
				path = PathOf(site, suffix);
			}
			else if (owner is Channel)
			{
				Channel channel = owner as Channel;
				if (channel.Site == null)
				{
					return false;
				}
				if (channel.Site.System == null)
				{
					return false;
				}
				path = PathOf(channel, suffix);
			}
			else if (owner is Group)
			{
				Group group = owner as Group;
				if (group.System == null)
				{
					return false;
				}
				path = PathOf(group, suffix);
			}
			else if (owner is User)
			{
				User user = owner as User;
				if (user.System == null)
				{
					return false;
				}
				path = PathOf(user, suffix);
			}
			else if (owner is System)
			{
				System system = owner as System;
				path = PathOf(system);
			}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true without checking Folder or the system. The path is formed from the system
		/// root, the id and the suffix.
		/// </summary>
		public bool GetAudioPath(System system, long id, string suffix, out string path)
		{
			string text = RootPath(system);
			path = string.Format(Module.cf<string>(1521957552u), text, id, suffix);
			return true;
		}

		/// <summary>
		/// Rebuild path for one stored entry. It follows the same verb cases as Dispatch but writes
		/// rows straight into the views on the reindex thread, with no announcements and no queue.
		/// Last values take the entry's Stamp rather than the current time.
		/// </summary>
		private void Replay(Site site, History recent, Primary primary)
		{
			Group group = null;
			User source = null;
			User target = null;
			Channel channel = null;
			Partition part;
			bool hide = false;
			Group sourceGroup = null;
			// The return value is ignored: stored entries were already filtered when written, and
			// only the partition is needed here.
			recent.Filter(out part);
			System system = site.System;
			system.Last = site.Last = recent.Stamp;
			switch (recent.Verb)
			{
				case Verbs.GrantGroup:
				case Verbs.GrantPatch:
					{
						channel = site.channel(recent.LCN);
						source = system.userByPrototype(recent.Source);
						group = system.groupByPrototype(recent.Target);
						hide = source.Hide || group.Hide;
						channel.ApplyHit(recent.Stamp);
						group.ApplyHit(recent.Stamp);
						source.ApplyHit(recent.Stamp);
						site.ApplyHit(recent.Stamp);
						system.ApplyHit(recent.Stamp);
						Touch(primary, channel).Write(recent.Row, part, hide, store.Context);
						Touch(primary, group).Write(recent.Row, part, hide, store.Context);
						Touch(primary, source).Write(recent.Row, part, hide, store.Context);
						break;
					}
				case Verbs.GrantUser:
					{
						channel = site.channel(recent.LCN);
						source = system.userByPrototype(recent.Source);
						target = system.userByPrototype(recent.Target);
						hide = source.Hide || target.Hide;
						channel.ApplyHit(recent.Stamp);
						target.ApplyHit(recent.Stamp);
						source.ApplyHit(recent.Stamp);
						site.ApplyHit(recent.Stamp);
						system.ApplyHit(recent.Stamp);
						Touch(primary, channel).Write(recent.Row, part, hide, store.Context);
						Touch(primary, source).Write(recent.Row, part, hide, store.Context);
						Touch(primary, target).Write(recent.Row, part, hide, store.Context);
						break;
					}
				case Verbs.ContinueGroup:
				case Verbs.ContinuePatch:
					{
						channel = site.channel(recent.LCN);
						group = system.groupByPrototype(recent.Target);
						hide = group.Hide;
						system.Last = site.Last = group.Last = channel.Last = recent.Stamp;
						channel.ApplyHit(recent.Stamp);
						group.ApplyHit(recent.Stamp);
						site.ApplyHit(recent.Stamp);
						system.ApplyHit(recent.Stamp);
						Touch(primary, channel).Write(recent.Row, part, hide, store.Context);
						Touch(primary, group).Write(recent.Row, part, hide, store.Context);
						break;
					}
				case Verbs.ContinueUser:
					{
						channel = site.channel(recent.LCN);
						target = system.userByPrototype(recent.Target);
						hide = target.Hide;
						channel.ApplyHit(recent.Stamp);
						target.ApplyHit(recent.Stamp);
						site.ApplyHit(recent.Stamp);
						system.ApplyHit(recent.Stamp);
						Touch(primary, channel).Write(recent.Row, part, hide, store.Context);
						Touch(primary, target).Write(recent.Row, part, hide, store.Context);
						break;
					}
				case Verbs.Release:
					{
						break;
					}
				// In these cases only the target group gets a hit; the source group is written to
				// but not counted.
				case Verbs.Adds:
				case Verbs.Drops:
					{
						sourceGroup = system.groupByPrototype(recent.Source);
						group = system.groupByPrototype(recent.Target);
						hide = sourceGroup.Hide || group.Hide;
						group.Last = sourceGroup.Last = recent.Stamp;
						Touch(primary, sourceGroup).Write(recent.Row, part, hide, store.Context);
						Touch(primary, group).Write(recent.Row, part, hide, store.Context);
						group.ApplyHit(recent.Stamp);
						break;
					}
				case Verbs.Joins:
				case Verbs.JoinSite:
				case Verbs.Regroups:
				case Verbs.MessageGroup:
				case Verbs.BusyGroup:
				case Verbs.DenyGroup:
				case Verbs.EmergencyGroup:
					{
						source = system.userByPrototype(recent.Source);
						group = system.groupByPrototype(recent.Target);
						hide = source.Hide || group.Hide;
						group.Last = source.Last = recent.Stamp;
						Touch(primary, source).Write(recent.Row, part, hide, store.Context);
						Touch(primary, group).Write(recent.Row, part, hide, store.Context);
						break;
					}
				case Verbs.Login:
				case Verbs.Logout:
				case Verbs.Busy:
				case Verbs.Deny:
				case Verbs.Emergency:
					{
						source = system.userByPrototype(recent.Source);
						source.Last = recent.Stamp;
						hide = source.Hide;
						Touch(primary, source).Write(recent.Row, part, hide, store.Context);
						break;
					}
				case Verbs.MessageUser:
				case Verbs.BusyUser:
				case Verbs.DenyUser:
				case Verbs.Monitor:
				case Verbs.Page:
				case Verbs.PageAck:
				case Verbs.EmergencyAck:
					{
						source = system.userByPrototype(recent.Source);
						target = system.userByPrototype(recent.Target);
						hide = source.Hide || target.Hide;
						target.Last = source.Last = recent.Stamp;
						Touch(primary, source).Write(recent.Row, part, hide, store.Context);
						Touch(primary, target).Write(recent.Row, part, hide, store.Context);
						target.ApplyHit(recent.Stamp);
						site.ApplyHit(recent.Stamp);
						system.ApplyHit(recent.Stamp);
						break;
					}
				case Verbs.Wipe:
				case Verbs.Cancel:
					{
						target = system.userByPrototype(recent.Target);
						hide = target.Hide;
						target.Last = recent.Stamp;
						Touch(primary, target).Write(recent.Row, part, hide, store.Context);
						break;
					}
				// hide keeps its starting value of false for these verbs.
				case Verbs.BSI:
				case Verbs.BSICallsign:
				case Verbs.BSIAddress:
					{
						channel = site.channel(recent.LCN);
						channel.ApplyHit(recent.Stamp);
						Touch(primary, channel).Write(recent.Row, part, hide, store.Context);
						break;
					}
				case Verbs.Checking:
				case Verbs.Checked:
					{
						target = system.userByPrototype(recent.Target);
						hide = target.Hide;
						target.Last = recent.Stamp;
						Touch(primary, target).Write(recent.Row, part, hide, store.Context);
						break;
					}
				case Verbs.Upload:
					{
						channel = site.channel(recent.LCN);
						source = system.userByPrototype(recent.Source);
						hide = source.Hide;
						system.Last = site.Last = source.Last = channel.Last = recent.Stamp;
						channel.ApplyHit(recent.Stamp);
						source.ApplyHit(recent.Stamp);
						site.ApplyHit(recent.Stamp);
						system.ApplyHit(recent.Stamp);
						Touch(primary, channel).Write(recent.Row, part, hide, store.Context);
						Touch(primary, source).Write(recent.Row, part, hide, store.Context);
						break;
					}
				// Only the channel is counted and written; no user is resolved.
				case Verbs.Download:
					{
						channel = site.channel(recent.LCN);
						hide = false;
						channel.ApplyHit(recent.Stamp);
						Touch(primary, channel).Write(recent.Row, part, hide, store.Context);
						break;
					}
				// These verbs return before the site write and the Close below, so they leave no
				// rows in any view.
				case Verbs.DropsAll:
				case Verbs.Peer:
				case Verbs.PeerControl:
				case Verbs.PeerAlternate:
				case Verbs.Control:
				case Verbs.Site:
				case Verbs.System:
				case Verbs.SiteControl:
				case Verbs.SystemControl:
				case Verbs.SiteSystemControl:
				case Verbs.Bandplan:
				case Verbs.Fleet:
				case Verbs.SiteProperty:
				case Verbs.SystemProperty:
				case Verbs.Tone:
				case Verbs.SiteAlternate:
				case Verbs.PeerSlotControl:
				case Verbs.PeerSystemControl:
				case Verbs.PeerSystemAlternate:
					{
						return;
					}
			}
			// Every verb handled above is also written to the site view. The Primary is then
			// closed with a 30-second span, as Flush does.
			Touch(primary, site).Write(recent.Row, part, hide, store.Context);
			primary.Close(TimeSpan.FromSeconds(30.0));
		}

		/// <summary>
		/// Live counterpart of Replay, run on the caller's thread. It resolves the objects named by
		/// the entry, updates hit counts, collects the views that Flush will write, issues
		/// announcements for each object and the site, then queues the work and makes sure a writer
		/// thread is running.
		/// </summary>
		private void Dispatch(Site site, Work work)
		{
			Group group = null;
			User target = null;
			User source = null;
			Channel channel = null;
			Annunciators annunciators;
			List<View> views = new List<View>();
			Group sourceGroup = null;
			System system = site.System;
			// Last uses the wall clock here, while hit counts use the entry's Stamp.
			system.Last = site.Last = DateTime.Now;
			switch (work.Recent.Verb)
			{
				case Verbs.GrantGroup:
				case Verbs.GrantPatch:
					{
						channel = site.channel(work.Recent.LCN);
						source = system.userByPrototype(work.Recent.Source);
						group = system.groupByPrototype(work.Recent.Target);
						work.Hide = source.Hide || group.Hide;
						channel.ApplyHit(work.Recent.Stamp);
						group.ApplyHit(work.Recent.Stamp);
						source.ApplyHit(work.Recent.Stamp);
						site.ApplyHit(work.Recent.Stamp);
						system.ApplyHit(work.Recent.Stamp);
						views.Add(Touch(work.Primary, channel));
						views.Add(Touch(work.Primary, group));
						views.Add(Touch(work.Primary, source));
						annunciators = group.Announce(work.Recent);
						store.Container.Factory.Issue(group, annunciators);
						annunciators = source.Announce(work.Recent);
						store.Container.Factory.Issue(source, annunciators);
						break;
					}
				case Verbs.GrantUser:
					{
						channel = site.channel(work.Recent.LCN);
						source = system.userByPrototype(work.Recent.Source);
						target = system.userByPrototype(work.Recent.Target);
						work.Hide = source.Hide || target.Hide;
						channel.ApplyHit(work.Recent.Stamp);
						target.ApplyHit(work.Recent.Stamp);
						source.ApplyHit(work.Recent.Stamp);
						site.ApplyHit(work.Recent.Stamp);
						system.ApplyHit(work.Recent.Stamp);
						views.Add(Touch(work.Primary, channel));
						views.Add(Touch(work.Primary, source));
						views.Add(Touch(work.Primary, target));
						annunciators = source.Announce(work.Recent);
						store.Container.Factory.Issue(source, annunciators);
						annunciators = target.Announce(work.Recent);
						store.Container.Factory.Issue(target, annunciators);
						break;
					}
				case Verbs.ContinueGroup:
				case Verbs.ContinuePatch:
					{
						channel = site.channel(work.Recent.LCN);
						group = system.groupByPrototype(work.Recent.Target);
						work.Hide = group.Hide;
						channel.ApplyHit(work.Recent.Stamp);
						group.ApplyHit(work.Recent.Stamp);
						site.ApplyHit(work.Recent.Stamp);
						system.ApplyHit(work.Recent.Stamp);
						views.Add(Touch(work.Primary, channel));
						views.Add(Touch(work.Primary, group));
						annunciators = group.Announce(work.Recent);
						store.Container.Factory.Issue(group, annunciators);
						break;
					}
				case Verbs.ContinueUser:
					{
						channel = site.channel(work.Recent.LCN);
						target = system.userByPrototype(work.Recent.Target);
						channel.ApplyHit(work.Recent.Stamp);
						target.ApplyHit(work.Recent.Stamp);
						site.ApplyHit(work.Recent.Stamp);
						work.Hide = target.Hide;
						system.ApplyHit(work.Recent.Stamp);
						views.Add(Touch(work.Primary, channel));
						views.Add(Touch(work.Primary, target));
						annunciators = target.Announce(work.Recent);
						store.Container.Factory.Issue(target, annunciators);
						break;
					}
				// Release gathers only the site view, added below, and raises only the site
				// announcement.
				case Verbs.Release:
					{
						break;
					}
				// Unlike Replay, no hit is applied to either group here.
				case Verbs.Adds:
				case Verbs.Drops:
					{
						sourceGroup = system.groupByPrototype(work.Recent.Source);
						group = system.groupByPrototype(work.Recent.Target);
						work.Hide = sourceGroup.Hide || group.Hide;
						views.Add(Touch(work.Primary, sourceGroup));
						views.Add(Touch(work.Primary, group));
						annunciators = sourceGroup.Announce(work.Recent);
						store.Container.Factory.Issue(sourceGroup, annunciators);
						annunciators = group.Announce(work.Recent);
						store.Container.Factory.Issue(group, annunciators);
						break;
					}
				// Dispatch counts hits on both source and group here, while Replay only sets their
				// Last.
				case Verbs.Joins:
				case Verbs.JoinSite:
				case Verbs.Regroups:
				case Verbs.MessageGroup:
				case Verbs.BusyGroup:
				case Verbs.DenyGroup:
				case Verbs.EmergencyGroup:
					{
						source = system.userByPrototype(work.Recent.Source);
						group = system.groupByPrototype(work.Recent.Target);
						work.Hide = source.Hide || group.Hide;
						source.ApplyHit(work.Recent.Stamp);
						group.ApplyHit(work.Recent.Stamp);
						views.Add(Touch(work.Primary, source));
						views.Add(Touch(work.Primary, group));
						annunciators = source.Announce(work.Recent);
						store.Container.Factory.Issue(source, annunciators);
						annunciators = group.Announce(work.Recent);
						store.Container.Factory.Issue(group, annunciators);
						break;
					}
				case Verbs.Login:
				case Verbs.Logout:
				case Verbs.Busy:
				case Verbs.Deny:
				case Verbs.Emergency:
					{
						source = system.userByPrototype(work.Recent.Source);
						work.Hide = source.Hide;
						source.ApplyHit(work.Recent.Stamp);
						views.Add(Touch(work.Primary, source));
						annunciators = source.Announce(work.Recent);
						store.Container.Factory.Issue(source, annunciators);
						break;
					}
				case Verbs.MessageUser:
				case Verbs.BusyUser:
				case Verbs.DenyUser:
				case Verbs.Monitor:
				case Verbs.Page:
				case Verbs.PageAck:
				case Verbs.EmergencyAck:
					{
						source = system.userByPrototype(work.Recent.Source);
						target = system.userByPrototype(work.Recent.Target);
						work.Hide = source.Hide || target.Hide;
						target.ApplyHit(work.Recent.Stamp);
						source.ApplyHit(work.Recent.Stamp);
						views.Add(Touch(work.Primary, source));
						views.Add(Touch(work.Primary, target));
						annunciators = source.Announce(work.Recent);
						store.Container.Factory.Issue(source, annunciators);
						annunciators = target.Announce(work.Recent);
						store.Container.Factory.Issue(target, annunciators);
						break;
					}
				case Verbs.Wipe:
				case Verbs.Cancel:
					{
						target = system.userByPrototype(work.Recent.Target);
						work.Hide = target.Hide;
						views.Add(Touch(work.Primary, target));
						annunciators = target.Announce(work.Recent);
						store.Container.Factory.Issue(target, annunciators);
						break;
					}
				case Verbs.BSI:
				case Verbs.BSICallsign:
				case Verbs.BSIAddress:
					{
						channel = site.channel(work.Recent.LCN);
						// Channel-only verbs are never hidden.
						work.Hide = false;
						channel.ApplyHit(work.Recent.Stamp);
						site.ApplyHit(work.Recent.Stamp);
						system.ApplyHit(work.Recent.Stamp);
						views.Add(Touch(work.Primary, channel));
						break;
					}
				case Verbs.Checking:
				case Verbs.Checked:
					{
						target = system.userByPrototype(work.Recent.Target);
						work.Hide = target.Hide;
						views.Add(Touch(work.Primary, target));
						annunciators = target.Announce(work.Recent);
						store.Container.Factory.Issue(target, annunciators);
						break;
					}
				case Verbs.Upload:
					{
						channel = site.channel(work.Recent.LCN);
						source = system.userByPrototype(work.Recent.Source);
						work.Hide = source.Hide;
						channel.ApplyHit(work.Recent.Stamp);
						source.ApplyHit(work.Recent.Stamp);
						site.ApplyHit(work.Recent.Stamp);
						system.ApplyHit(work.Recent.Stamp);
						views.Add(Touch(work.Primary, channel));
						views.Add(Touch(work.Primary, source));
						annunciators = source.Announce(work.Recent);
						store.Container.Factory.Issue(source, annunciators);
						break;
					}
				case Verbs.Download:
					{
						channel = site.channel(work.Recent.LCN);
						channel.ApplyHit(work.Recent.Stamp);
						site.ApplyHit(work.Recent.Stamp);
						system.ApplyHit(work.Recent.Stamp);
						views.Add(Touch(work.Primary, channel));
						break;
					}
				case Verbs.DropsAll:
				case Verbs.Peer:
				case Verbs.PeerControl:
				case Verbs.PeerAlternate:
				case Verbs.Control:
				case Verbs.Site:
				case Verbs.System:
				case Verbs.SiteControl:
				case Verbs.SystemControl:
				case Verbs.SiteSystemControl:
				case Verbs.Bandplan:
				case Verbs.Fleet:
				case Verbs.SiteProperty:
				case Verbs.SystemProperty:
				case Verbs.Tone:
				case Verbs.SiteAlternate:
				case Verbs.PeerSlotControl:
				case Verbs.PeerSystemControl:
				case Verbs.PeerSystemAlternate:
					{
						return;
					}
			}
			// Every verb that reaches this point is also written to the site view, as on replay,
			// raises a site announcement and is queued.
			views.Add(Touch(work.Primary, site));
			// The array fixes the list of target views, so later LRU reordering does not change
			// which views Flush writes.
			work.Views = views.ToArray();
			annunciators = site.Announce(work.Recent);
			store.Container.Factory.Issue(site, annunciators);
			writes.Enqueue(work);
			// Same start-on-demand handshake as in Read, using the writing flag and the writer
			// thread.
			if (Interlocked.CompareExchange(ref writing, 1, 0) != 0)
			{
				return;
			}
			if (writer != null)
			{
				writer.Join();
			}
			writer = new Thread(WriteLoop);
			writer.Start();
		}

		/// <summary>
		/// Writer-thread step for one queued item. The entry is first written to the Primary by
		/// ref; if that returns false, no view is written. Each view in work.Views then gets the
		/// entry's Row, and the Primary is closed with a 30-second span. A nonzero Follow is
		/// offered to voice VFOs until the first Link call returns true.
		/// </summary>
		private void Flush(Work work)
		{
			try
			{
				if (!work.Primary.Write(ref work.Recent))
				{
					return;
				}
				bool linked = false;
				View[] views = work.Views;
				for (int i = 0; i < views.Length; i++)
				{
					views[i].Write(work.Recent.Row, work.Part, work.Hide, store.Context);
				}
				work.Primary.Close(TimeSpan.FromSeconds(30.0));
				if (work.Recent.Follow == 0L)
				{
					return;
				}
				foreach (Radio radio in store.Radios.Values)
				{
					if (linked)
					{
						break;
					}
					foreach (VFO vfo in radio.VFOs)
					{
						// Only VFOs whose Role is Voice are asked. The search ends at the first
						// one whose Link returns true, and the outer loop checks the same flag.
						linked = vfo.Role == Roles.Voice && vfo.Link(work.Recent.Follow, work.Recent.Row);
						if (linked)
						{
							break;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Empties the queue, journaling any exception and going on with the next item. It returns
		/// true when at least one item was dequeued, which tells WriteLoop to reset its idle timer.
		/// </summary>
		private bool DrainWrites()
		{
			bool processed = false;
			Work work;
			while (writes.TryDequeue(out work))
			{
				try
				{
					Flush(work);
				}
				catch (Exception ex)
				{
					store.Container.Factory.Journal(Module.cc<string>(2884540105u), ex);
				}
				processed = true;
			}
			return processed;
		}

		/// <summary>
		/// Same as DrainWrites for read requests. Each one is passed to its View's ReadAsync along
		/// with store.Context.
		/// </summary>
		private bool DrainReads()
		{
			bool processed = false;
			Load load;
			while (reads.TryDequeue(out load))
			{
				try
				{
					load.View.ReadAsync(load.Primary, load.Span, load.Cursor, load.Action, store.Context);
				}
				catch (Exception ex)
				{
					store.Container.Factory.Journal(Module.cf<string>(2940961112u), ex);
				}
				processed = true;
			}
			return processed;
		}

		/// <summary>
		/// Drains writes while the flag is 1, sleeping 50 ms between empty polls. After more than
		/// three seconds with nothing dequeued, it clears the flag and exits. For example, if the
		/// last item is drained at t, the loop stops at the first empty check after t + 3 s.
		/// </summary>
		private void WriteLoop(object state)
		{
			DateTime last = DateTime.Now;
			while (writing == 1)
			{
				if (DrainWrites())
				{
					last = DateTime.Now;
				}
				else if (DateTime.Now - last > TimeSpan.FromSeconds(3.0))
				{
					// The break comes only after the flag is cleared, so the next Dispatch sees 0
					// and starts a fresh thread.
					if (Interlocked.CompareExchange(ref writing, 0, 1) == 1)
					{
						break;
					}
				}
				else
				{
					Thread.Sleep(50);
				}
			}
		}

		/// <summary>
		/// Same pattern as WriteLoop for reads, but it polls every 30 ms.
		/// </summary>
		private void ReadLoop(object state)
		{
			DateTime last = DateTime.Now;
			while (reading == 1)
			{
				if (DrainReads())
				{
					last = DateTime.Now;
				}
				else if (DateTime.Now - last > TimeSpan.FromSeconds(3.0))
				{
					if (Interlocked.CompareExchange(ref reading, 0, 1) == 1)
					{
						break;
					}
				}
				else
				{
					Thread.Sleep(30);
				}
			}
		}

		/// <summary>
		/// Replays stored entries from start up to start + count, clipped at the Primary's Count,
		/// and returns how many could not be matched to a site. For example, start 128, count 64
		/// and Count 150 give indices 128 to 149, which is 22 entries.
		/// </summary>
		private int ReplayBlock(System system, Primary primary, long start, long count)
		{
			long total = primary.Count;
			List<History> rows = new List<History>();
			List<long> indices = new List<long>();
			List<System> systems = new List<System>(system.Zones);
			int missed = 0;
			// Zones are searched first and the system itself last, so an SoC found in a zone
			// resolves there.
			systems.Add(system);
			try
			{
				for (long index = start; index < total && index < start + count; index++)
				{
					indices.Add(index);
				}
				primary.Read(indices, rows, indices.Count);
				foreach (History recent in rows)
				{
					Site site = null;
					foreach (System zone in systems)
					{
						// SoC may be a site LogID or a channel LogID, depending on how WriteAsync
						// filed the entry. A channel match resolves to the channel's site.
						if (zone.SitesByLogID.TryGetValue(recent.SoC, out site))
						{
							break;
						}
						Channel channel;
						if (zone.Channels.TryGetValue(recent.SoC, out channel))
						{
							site = channel.Site;
							break;
						}
					}
					if (site != null)
					{
						Replay(site, recent, primary);
					}
					else
					{
						missed++;
					}
				}
			}
			catch (Exception ex)
			{
				store.Container.Factory.Journal(system, Module.ce<string>(2099219220u));
				store.Container.Factory.Journal(system, ex.Message);
				// Clearing Reindex makes ReindexCore stop after this block and report the rebuild
				// as not completed.
				primary.Reindex = false;
			}
			return missed;
		}

		/// <summary>
		/// True when the characters at positions 1 through length are digits or uppercase A to F
		/// and a dot follows them. The character at position 0 is not checked. With length 4,
		/// "x00AF.y" passes, while "x00af.y" fails on the lowercase letters.
		/// </summary>
		private static bool IsHexName(FileInfo file, int length)
		{
			string name = file.Name;
			if (length >= name.Length)
			{
				return false;
			}
			for (int i = 1; i <= length; i++)
			{
				char c = name[i];
				if (c < '0')
				{
					return false;
				}
				if (c > '9' && (c < 'A' || c > 'F'))
				{
					return false;
				}
			}
			return name[length + 1] == '.';
		}

		/// <summary>
		/// Same digit test as the file version but with no dot check, so characters after the hex
		/// run are allowed.
		/// </summary>
		private static bool IsHexName(DirectoryInfo directory, int length)
		{
			string name = directory.Name;
			if (length >= name.Length)
			{
				return false;
			}
			for (int i = 1; i <= length; i++)
			{
				char c = name[i];
				if (c < '0')
				{
					return false;
				}
				if (c > '9' && (c < 'A' || c > 'F'))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Rebuild worker, run on the thread pool. Progress text goes to motion and the finish goes
		/// to complete, both posted to store.Context; complete is also posted when the history
		/// cannot be opened. The steps are: close views, delete derived files, reset counters and
		/// views, replay in blocks, then close everything again.
		/// </summary>
		private void ReindexCore(System system, Action<string> motion, Action<System> complete)
		{
			system = system.Delegate;
			Primary primary = GetPrimary(system);
			string progress = null;
			string status = null;
			// Reindex is set once the history is open, since OpenRead refuses while it is set.
			// Clearing it, as ReplayBlock does on failure, cancels the rebuild between blocks.
			if (!primary.OpenRead())
			{
				store.Context.Post(_ => motion(Module.cf<string>(3387484958u)), null);
				store.Context.Post(_ => complete(system), null);
				return;
			}
			primary.Reindex = true;
			store.Context.Post(_ => motion(Module.cg<string>(1192750321u)), null);
			// Views in the LRU list are closed before their files are deleted below.
			foreach (View view in primary.LRU)
			{
				view.Close();
			}
			primary.LRU.Clear();
			store.Context.Post(_ => motion(Module.ce<string>(3292868126u)), null);
			// Creating the root first means EnumerateFiles works even for a system that has never
			// written anything.
			DirectoryInfo root = new DirectoryInfo(RootPath(system));
			root.Create();
			// Three passes remove derived data: files named with four hex digits, then six, then
			// directories named with eight. A failed delete is journaled and the pass goes on.
			foreach (FileInfo file in root.EnumerateFiles(Module.ce<string>(1346635874u)))
			{
				if (IsHexName(file, 4))
				{
					try
					{
						file.Delete();
					}
					catch (Exception ex)
					{
						store.Container.Factory.Journal(system, ex.Message);
					}
				}
			}
			store.Context.Post(_ => motion(Module.cg<string>(1261632038u)), null);
			foreach (FileInfo file in root.EnumerateFiles(Module.cd<string>(3693960869u)))
			{
				if (IsHexName(file, 6))
				{
					try
					{
						file.Delete();
					}
					catch (Exception ex)
					{
						store.Container.Factory.Journal(system, ex.Message);
					}
				}
			}
			store.Context.Post(_ => motion(Module.cd<string>(1837221423u)), null);
			foreach (DirectoryInfo directory in root.EnumerateDirectories(Module.cf<string>(139418017u)))
			{
				if (!IsHexName(directory, 8))
				{
					continue;
				}
				// This path is built by appending a fixed string to the directory's full path, and
				// it is deleted before the directory's contents.
				FileInfo index = new FileInfo(directory.FullName + Module.cd<string>(3978687277u));
				try
				{
					index.Delete();
				}
				catch (Exception ex)
				{
					store.Container.Factory.Journal(system, ex.Message);
				}
				foreach (FileInfo file in directory.EnumerateFiles(Module.cd<string>(4263413685u)))
				{
					if (IsHexName(file, 8))
					{
						try
						{
							file.Delete();
						}
						catch (Exception ex)
						{
							store.Container.Factory.Journal(system, ex.Message);
						}
					}
				}
				try
				{
					// Recursive delete, so anything left after the per-file deletes above is
					// removed as well.
					directory.Delete(true);
				}
				catch (Exception ex)
				{
					store.Container.Factory.Journal(system, ex.Message);
				}
			}
			store.Context.Post(_ => motion(Module.cd<string>(3341061756u)), null);
			// Counts restart from zero and Last falls back to First, and the views are emptied, so
			// that replay rebuilds them from the stored entries alone.
			foreach (Group group in system.Groups.Values)
			{
				group.Last = group.First;
				group.Hits = 0L;
				group.View?.Remove(false);
			}
			foreach (User user in system.Users.Values)
			{
				user.Last = user.First;
				user.Hits = 0L;
				user.View?.Remove(false);
			}
			foreach (Site site in system.Sites.Values)
			{
				site.Last = site.First;
				site.Hits = 0L;
				site.Peers.Clear();
				site.View?.Remove(false);
				foreach (Channel channel in site.Channels.Values)
				{
					channel.Last = channel.First;
					channel.Hits = 0L;
					channel.View?.Remove(false);
				}
			}
			system.Last = system.First;
			system.Hits = 0L;
			// Zone sites and channels are reset too, because ReplayBlock can resolve entries to
			// them. For zones, only sites and channels are reset.
			foreach (System zone in system.Zones)
			{
				foreach (Site site in zone.Sites.Values)
				{
					site.Last = site.First;
					site.Hits = 0L;
					site.View?.Remove(false);
					foreach (Channel channel in site.Channels.Values)
					{
						channel.Last = channel.First;
						channel.Hits = 0L;
						channel.View?.Remove(false);
					}
				}
			}
			int missed = 0;
			store.Context.Post(_ => motion(Module.cd<string>(1095316433u)), null);
			long position = 0L;
			// Total is read once, so entries added after this point are not replayed. With a total
			// of 200, blocks start at 0, 64, 128 and 192, and each progress message reports the
			// block's starting position.
			long total = primary.Count;
			while (position < total && primary.Reindex && !system.Deleted)
			{
				missed += ReplayBlock(system, primary, position, 64L);
				if (!primary.Reindex)
				{
					break;
				}
				progress = string.Format(Module.cg<string>(3811183446u), position, total, missed);
				store.Context.Post(_ => motion(progress), null);
				position += 64L;
				Thread.Sleep(4);
			}
			// The final status depends only on whether Reindex is still set after the loop.
			status = Module.cc<string>(3342352339u);
			if (!primary.Reindex)
			{
				status = Module.ce<string>(1242796612u);
			}
			store.Context.Post(_ => motion(status), null);
			progress = string.Format(Module.cf<string>(1512468398u), total, missed);
			store.Container.Factory.Journal(system, progress);
			// Closes the views opened during replay, then clears Reindex and closes the read
			// handle before completion is posted.
			foreach (View view in primary.LRU)
			{
				view.Close();
			}
			primary.LRU.Clear();
			primary.Reindex = false;
			primary.CloseRead();
			store.Context.Post(_ => complete(system), null);
		}

		/// <summary>
		/// Stops every active radio of the system's store, journaling each one, so none is running
		/// during the rebuild. It then queues ReindexCore on the thread pool and returns without
		/// waiting for it.
		/// </summary>
		public void Reindex(System system, Action<string> motion, Action<System> complete)
		{
			foreach (Radio radio in system.Store.Radios.Values)
			{
				if (radio.Active)
				{
					store.Container.Factory.Journal(radio, Module.cc<string>(166481615u));
					radio.Stop();
				}
			}
			store.Container.Factory.Journal(system, Module.ce<string>(3396707388u));
			ThreadPool.QueueUserWorkItem(_ => ReindexCore(system, motion, complete), null);
		}

		/// <summary>
		/// Deletes a system's stored history. It removes the group, user and Primary views, then
		/// for each zone plus the delegate removes the site and channel views and deletes matching
		/// files and subdirectories. Missing directories are skipped and each delete failure is
		/// journaled.
		/// </summary>
		public void Remove(System system)
		{
			if (!Logging)
			{
				return;
			}
			system = system.Delegate;
			store.Container.Factory.Journal(system, Module.ce<string>(2644124042u));
			foreach (Group group in system.Groups.Values)
			{
				group.View.Remove(false);
			}
			foreach (User user in system.Users.Values)
			{
				user.View.Remove(false);
			}
			GetPrimary(system).Remove(false);
			foreach (System zone in new List<System>(system.Zones) { system.Delegate })
			{
				DirectoryInfo directory = new FileInfo(PathOf(zone)).Directory;
				if (!directory.Exists)
				{
					continue;
				}
				foreach (Site site in zone.SitesByLogID.Values)
				{
					site.View.Remove(false);
					foreach (Channel channel in site.Channels.Values)
					{
						channel.View.Remove(false);
					}
				}
				// Only files whose extension matches a fixed value are deleted; other files stay
				// in the directory.
				foreach (FileInfo file in directory.EnumerateFiles())
				{
					if (file.Extension != Module.ce<string>(2319752000u))
					{
						continue;
					}
					try
					{
						file.Delete();
					}
					catch (Exception ex)
					{
						store.Container.Factory.Journal(system, string.Format(Module.ce<string>(3072335346u), ex.Message));
					}
				}
				// Only child directories whose names start with a fixed prefix are emptied, of
				// files with the matching extension, and then removed.
				foreach (DirectoryInfo child in directory.EnumerateDirectories())
				{
					if (!child.Name.StartsWith(Module.cd<string>(3489442754u)))
					{
						continue;
					}
					foreach (FileInfo file in child.EnumerateFiles())
					{
						if (file.Extension != Module.cf<string>(983527348u))
						{
							continue;
						}
						try
						{
							file.Delete();
						}
						catch (Exception ex)
						{
							store.Container.Factory.Journal(system, string.Format(Module.ce<string>(3072335346u), ex.Message));
						}
					}
					try
					{
						// Non-recursive delete, so a child that still holds other files fails and
						// is journaled.
						child.Delete();
					}
					catch (Exception ex)
					{
						store.Container.Factory.Journal(system, string.Format(Module.cf<string>(3775581289u), ex.Message));
					}
				}
				try
				{
					// The zone directory is removed last, and only succeeds once nothing else
					// remains in it.
					directory.Delete();
				}
				catch (Exception ex)
				{
					store.Container.Factory.Journal(system, string.Format(Module.cc<string>(3800164573u), ex.Message));
				}
			}
		}
	}
}
