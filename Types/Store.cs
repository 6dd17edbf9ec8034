/*
 * Holds the scanner's in-memory model: systems grouped by protocol and keyed by network ID, plus
 * radios, display settings and a UDP sink bound to the local loopback. Decoded control traffic
 * enters through Dispatch, which finds or creates the System, Site and Channel that a History
 * record names and, for many verbs, retunes the VFO through VFO.Control when that channel differs
 * from the current one. Follow and Available hand voice channels to VFOs that are parked or hold a
 * channel of numerically higher rank, using the filters and rank comparers below. Merge folds
 * another Store into this one by pairing systems, sites, groups and users and reporting changed
 * pairs through the Container callbacks. Housekeeping gathers radio data and schedules an hourly
 * save.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Types
{
	public class Store
	{
		public TimeSpan Hang { get; set; } = TimeSpan.FromSeconds(2.1);

		public Action<Store, string> Changed;

		/// <summary>
		/// Captured from the thread that constructs the Store, because property initializers run
		/// during construction; it is null when that thread has no synchronization context.
		/// </summary>
		public SynchronizationContext Context { get; set; } = SynchronizationContext.Current;

		public Theme Theme { get; private set; }

		public int Fade { get; set; }

		public bool AutoSave { get; set; }

		public int Keep { get; set; }

		public DateTime Last { get; set; }

		public int Upgrade { get; set; }

		public uint LogID { get; set; }

		public long EDACS { get; set; }

		public long RevID { get; set; }

		public bool Mute { get; set; }

		public bool Blink { get; set; } = true;

		public bool Audible { get; set; } = true;

		public bool Dark { get; set; }

		/// <summary>
		/// Display modes relevant to APCO-25
		/// </summary>
		public DisplayModes ModeAPCOP25 { get; set; }

		/// <summary>
		/// Display modes relevant to EDACS
		/// </summary>
		public EDACSDisplayModes ModeEDACS { get; set; }

		/// <summary>
		/// Display modes relevant to Motorola
		/// </summary>
		public MotorolaDisplayModes ModeMotorola { get; set; }

		/// <summary>
		/// Display modes relevant to MPT-1327
		/// </summary>
		public DisplayModes ModeMPT1327 { get; set; }

		/// <summary>
		/// Display modes relevant to LTR
		/// </summary>
		public DisplayModes ModeLTR { get; set; }

		public StampModes Stamp { get; set; }

		public MotorolaPlans PlanMotorola { get; set; }

		public bool OmniLink { get; set; } = true;

		public bool Exclusive { get; set; }

		public string Username { get; set; }

		public string Password { get; set; }

		public string Expires { get; set; }

		public string SOAP { get; set; }

		public string URL { get; set; }

		/// <summary>
		/// Reads and replaces Past.Folder, so Past must be assigned before this property is used.
		/// </summary>
		public string Work { get { return Past.Folder.FullName; } set { Past.Folder = new DirectoryInfo(value); } }

		public bool Tags { get; set; }

		public IContainer Container { get; set; }

		/// <summary>
		/// Outer key is the protocol, inner key the network ID. The constructor creates buckets for
		/// five protocols; system() and Merge add a bucket for any other protocol on first use.
		/// </summary>
		public ConcurrentDictionary<Protocols, ConcurrentDictionary<uint, System>> Systems { get; private set; }

		private UI.Grid systemsGrid = new UI.Grid("Systems");

		public UI.Grid uiSystems { get { return systemsGrid; } private set { systemsGrid = value; } }

		public Action<System, string> SystemAdded;

		public Dictionary<long, Radio> Radios { get; private set; }

		private UI.Grid radiosGrid = new UI.Grid("Radios");

		public UI.Grid uiRadios { get { return radiosGrid; } private set { radiosGrid = value; } }

		public Action<Radio, string> RadioAdded;

		private UI.Grid vfosGrid = new UI.Grid("Scanners");

		public UI.Grid uiVFOs { get { return vfosGrid; } private set { vfosGrid = value; } }

		private UI.Grid archiveGrid = new UI.Grid("Archive");

		public UI.Grid uiArchive { get { return archiveGrid; } private set { archiveGrid = value; } }

		private UI.Grid journalGrid = new UI.Grid("Journal");

		public UI.Grid uiJournal { get { return journalGrid; } private set { journalGrid = value; } }

		private readonly UI.Frame uiFrame = new UI.Frame();

		public UI.Frame Frame { get { return uiFrame; } }

		public Origins Origin { get; private set; }

		public List<ColorSet> Sets { get; private set; }

		public IPEndPoint Remote { get; set; }

		public UdpClient Deliver { get; set; }

		private long audio;

		/// <summary>
		/// Pre-increments the counter, so the first read returns 1 and each later read returns one
		/// more.
		/// </summary>
		public long NextAudio { get { return ++audio; } }

		public SynchronizedCollection<Address> Holder = new SynchronizedCollection<Address>();

		public Past Past;

		/// <summary>
		/// Interval that Housekeeping adds to Last to find the next autosave deadline.
		/// </summary>
		private TimeSpan saveInterval = TimeSpan.FromMinutes(60);

		public Store(Origins x)
		{
			Origin = x;

			Systems = new ConcurrentDictionary<Protocols, ConcurrentDictionary<uint, System>>();

				// Only these five protocols start with a bucket; LTR and the others get one on
				// demand.
				Systems[Protocols.APCOP25] = new ConcurrentDictionary<uint, System>();
				Systems[Protocols.Motorola] = new ConcurrentDictionary<uint, System>();
				Systems[Protocols.MPT1327] = new ConcurrentDictionary<uint, System>();
				Systems[Protocols.EDACS48] = new ConcurrentDictionary<uint, System>();
				Systems[Protocols.EDACS96] = new ConcurrentDictionary<uint, System>();

			Radios = new Dictionary<long, Radio>();

			Sets = new List<ColorSet>();

			Theme = new Theme(this);

			// The client is connected once to the loopback endpoint on port 9090, so Stream can
			// send without naming a destination.
			Deliver = new UdpClient();

			Remote = new IPEndPoint(IPAddress.Loopback, 9090);

			Deliver.Connect(Remote);

			// These three steps round Last down to the start of the current hour while keeping
			// sub-second ticks: 14:37:52.250 becomes 14:00:00.250. Housekeeping counts its hourly
			// deadlines from that point.
			Last = DateTime.Now;

			Last = Last - TimeSpan.FromMinutes(Last.Minute);

			Last = Last - TimeSpan.FromSeconds(Last.Second);

			ModeMotorola = MotorolaDisplayModes.Decimal;

			ModeAPCOP25 = DisplayModes.Decimal;

			ModeEDACS = EDACSDisplayModes.Decimal;

			ModeMPT1327 = DisplayModes.Decimal;

			ModeLTR = DisplayModes.Decimal;

			SOAP = "http://rrsoap.radioreference.com/soap/index.php";

			URL = "http://radio.example";

			Expires = "YOUR_APP_KEY";

			// Past is created before Work is assigned because the Work setter writes Past.Folder
			// and would throw a NullReferenceException on a null Past.
			Past = new Past(this);

			Work = Environment.CurrentDirectory;
		}

		/// <summary>
		/// Returns the system for a protocol and network ID, creating and registering it only when
		/// add is true; with add false a missing network yields null. Protocol Nothing never
		/// touches Systems and builds a fresh placebo system on each call, so two such calls never
		/// return the same object.
		/// </summary>
		public System system(Protocols protocol, uint network, bool add, uint logid = 0)
		{
			ConcurrentDictionary<uint, System> networks = null;

			System result = null;

			if (protocol == Protocols.Nothing)
			{
				result = new System(this, logid);

				result.Protocol = protocol;

				result.ID = network;

				result.Color = Theme.DataFore;

				result.Placebo = true;

				return result;
			}

			// A protocol without a bucket gets an empty one here, even when add is false.
			if (!Systems.TryGetValue(protocol, out networks))
			{
				networks = new ConcurrentDictionary<uint, System>();

				Systems[protocol] = networks;
			}

			if (Systems.TryGetValue(protocol, out networks))
			{
				// The non-short-circuit & still runs TryGetValue first, so an existing system
				// comes back in result whatever add is, and a new one is built only when the
				// lookup misses and add is true.
				if (!networks.TryGetValue(network, out result) & add)
				{
					result = new System(this, logid);

					result.Protocol = protocol;

					result.ID = network;

					result.Color = Theme.DataFore;

					networks[network] = result;

					if (SystemAdded != null)
					{
						SystemAdded(result, "MPT1327");
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Registers a copy of an existing system under another network ID in the same protocol
		/// bucket. If that ID is already taken, the existing system is returned unchanged and
		/// nothing is copied; if the protocol has no bucket, the result is null.
		/// </summary>
		public System clone(uint network, System copy)
		{
			System result = null;

			ConcurrentDictionary<uint, System> networks = null;

			if (Systems.TryGetValue(copy.Protocol, out networks))
			{
				if (!networks.TryGetValue(network, out result))
				{
					result = new System(this, copy);

					result.Protocol = copy.Protocol;

					result.ID = network;

					networks[network] = result;

					if (SystemAdded != null)
					{
						SystemAdded(result, "Copied");
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Builds a placebo chain of System, Site 1 and Channel 1 in FM at the given frequency and
		/// bandwidth. This method does not add the system to Systems; Dispatch tunes such channels
		/// until traffic identifies the real network.
		/// </summary>
		public Channel Placebo(Protocols protocol, long hertz, int bw)
		{
			System system = new System(this, 0);

			system.Protocol = protocol;

			system.Label = "Placebo";

			system.Notes = "Inactive";

			system.Placebo = true;

			// The chained assignment gives the system and the site the same theme color.
			Site site = new Site(system)
			{
				Placebo = true,

				Label = "Site 1",

				Notes = "Inactive",

				Color = system.Color = Theme.DataFore,
			};

			return new Channel(site)
			{
				Hertz = hertz,

				BW = bw,

				Modulation = Modulations.FM,

				Placebo = true,

				Label = "Channel 1",

				Notes = "Inactive"
			};
		}

		/// <summary>
		/// Keeps only the frequency and bandwidth of the given channel; its LCN, labels and site
		/// are not carried over.
		/// </summary>
		public Channel Placebo(Protocols protocol, Channel channel)
		{
			return Placebo(protocol, channel.Hertz, channel.BW);
		}

		/// <summary>
		/// Applies one decoded History record to a VFO. The verb decides how the network, site and
		/// channel named by the record are found or created and stored in x; the shared tail
		/// retunes the VFO only if x differs from its current channel, then stamps the site and
		/// system of x with the record time. Cases that return early skip that tail.
		/// </summary>
		public void Dispatch(VFO vfo, History history)
		{
			if (vfo.Current == null)
			{
				return;
			}

			Channel x = vfo.Current;

			Protocols protocol = Protocols.Nothing;

			Verbs v = history.Verb;

			if (v == Verbs.Protocol)
			{
				// For the Protocol verb the LCN field carries the protocol value, cast here.
				protocol = (Protocols)history.LCN;

				if (vfo.Current.Site.System.Protocol == protocol)
				{
					// With the protocol unchanged, a record of type 0 or a placebo site leaves the
					// VFO alone; any other record reapplies the VFO's properties.
					if (history.Type == 0)
					{
						return;
					}

					if (x.Site.Placebo)
					{
						return;
					}

					vfo.ApplyProperties();

					return;
				}

				// A different protocol moves the VFO to a placebo channel at the same frequency
				// and bandwidth, but only when discovery is on.
				if (!vfo.Discover)
				{
					return;
				}

				x = Placebo(protocol, x);

				vfo.Control(x);

				return;
			}

			// The record's Source is truncated to 16 bits to serve as a site ID.
			ushort site = (ushort)history.Source;

			ConcurrentDictionary<uint, System> networks;

			List<Channel> compatible;

			Site other;

			uint next;

			switch (v)
			{
				case Verbs.Peer:

					// Hands the record to the peer system named by Target, creating it if needed;
					// that system's Dispatch decides what happens to the VFO.
					system(x.Site.System.Protocol, history.Target, true).Dispatch(vfo, history);

					return;

				case Verbs.Control:
				case Verbs.PeerControl:
				case Verbs.PeerAlternate:

					// The current system interprets control records; a null result or the same
					// channel leaves the VFO as it is.
					x = vfo.Current.Site.System.Dispatch(vfo, history);

					if (x != null && x != vfo.Current)
					{
						vfo.Control(x);
					}

					return;

				case Verbs.Site:

					protocol = x.Site.System.Protocol;

					// Every break inside this block leaves the outer switch and runs the shared
					// tail. The protocol rules below decide whether a placebo is promoted to a
					// numbered system; otherwise x stays as it is or, for the remaining protocols,
					// a matching known channel is swapped in.
					if (x.Site.ID == history.Source)
					{
						if (protocol == Protocols.EDACS96)
						{
							// EDACS96 promotes only a real channel that sits on a placebo site.
							if (x.Placebo || !x.Site.Placebo)
							{
								break;
							}
						}
						else if (protocol == Protocols.MPT1327)
						{
							// MPT1327 promotes only a placebo system whose site was first seen
							// more than 15 seconds before this record, for example First at
							// 10:00:00 and Stamp at 10:00:20.
							if (!x.Site.System.Placebo)
							{
								break;
							}

							if (history.Stamp - x.Site.First <= TimeSpan.FromSeconds(15))
							{
								break;
							}
						}
						else
						{
							if (x.Site.System.Placebo)
							{
								// For a placebo system, a known voice channel with the same site,
								// LCN and frequency is preferred, then a control channel at the
								// same frequency; the first hit in either list is taken.
								compatible = GetCompatible(protocol, vfo.Current.Site.ID, vfo.Current.LCN, vfo.Current.Hertz);

								if (compatible.Count == 0)
								{
									compatible = GetCompatible(protocol, vfo.Current.Site.ID, vfo.Current.Hertz);
								}

								if (compatible.Count > 0)
								{
									x = compatible[0];
								}
							}

							break;
						}

						// The new network ID is one above the highest existing key for the
						// protocol, or 1 if there is none: keys 3 and 7 give 8. The new system
						// inherits the LogID, and the site, LCN, frequency and bandwidth of the
						// current channel are carried onto it.
						next = 0;

						if (Systems.TryGetValue(protocol, out networks) && networks.Count > 0)
						{
							next = Enumerable.Max(networks.Keys);
						}

						Channel promoted = system(protocol, ++next, true, x.Site.System.LogID).site(x.Site.ID, true).channel(x.LCN);

						promoted.Hertz = x.Hertz;

						promoted.BW = x.BW;

						x = promoted;

						break;
					}

					// The record names a site other than the current one, so each protocol builds
					// or finds the channel the VFO should move to.
					switch (protocol)
					{
						case Protocols.EDACS96:

							// EDACS96 moves to a placebo channel on the named site and keeps the
							// VFO's frequency and bandwidth.
							other = x.Site.System.site(site, true);

							x = new Channel(other);

							x.Hertz = vfo.Current.Hertz;

							x.BW = vfo.Current.BW;

							x.Placebo = true;

							break;

						case Protocols.LTR:

							// LTR gets a placebo channel on the named site with no frequency
							// copied.
							other = x.Site.System.site(site, true);

							x = new Channel(other);

							x.Placebo = true;

							break;

						case Protocols.Motorola:

							other = x.Site.System.site(site, true);

							// When the current site has ID 0 and a frequency, the same LCN on the
							// named site is used if present, else a placebo at the VFO's
							// frequency; with no frequency x stays the current channel.
							// TryGetValue sets x to null on a miss, which the next line replaces.
							if (x.Site.ID == 0)
							{
								if (x.Hertz > 0L && !other.Channels.TryGetValue(x.LCN, out x))
								{
									x = new Channel(other);

									x.Hertz = vfo.Current.Hertz;

									x.Placebo = true;
								}

								break;
							}

							x = new Channel(other);

							x.Hertz = vfo.Current.Hertz;

							x.Placebo = true;

							break;

						case Protocols.MPT1327:

							// A placebo MPT1327 system is replaced by a newly numbered system that
							// holds the named site, created through the store of the VFO's radio.
							if (x.Site.System.Placebo)
							{
								next = 0;

								if (Systems.TryGetValue(protocol, out networks) && networks.Count > 0)
								{
									next = Enumerable.Max(networks.Keys);
								}

								other = vfo.Radio.Store.system(protocol, ++next, true).site(site, true);

								x = new Channel(other);

								x.Hertz = vfo.Current.Hertz;

								x.Placebo = true;

								break;
							}

							// For a real MPT1327 system, the current site stops being a placebo
							// before the VFO moves to a placebo channel on the named site.
							x.Site.Placebo = false;

							other = x.Site.System.site(site, true);

							x = new Channel(other);

							x.Hertz = vfo.Current.Hertz;

							x.Placebo = true;

							break;

						default:

							// Other protocols prefer a known control channel on the named site at
							// the current frequency, found in any system of the protocol.
							compatible = GetCompatible(protocol, site, x.Hertz);

							if (compatible.Count > 0)
							{
								x = compatible[0];

								break;
							}

							other = x.Site.System.site(site, true);

							x = new Channel(other);

							x.Hertz = vfo.Current.Hertz;

							x.Placebo = true;

							break;
					}

					break;

				case Verbs.SiteControl:

					// A control record for the current site is handled by that site, which returns
					// the channel to use; both timestamps are set here and the method returns
					// without the shared tail.
					if (x.Site.ID == history.Source)
					{
						x = x.Site.Dispatch(vfo, x, history);

						x.Site.System.Last = x.Site.Last = history.Stamp;

						if (x != vfo.Current)
						{
							vfo.Control(x);
						}

						return;
					}

					protocol = x.Site.System.Protocol;

					Site sc;

					// A placebo system is replaced by a newly numbered system labelled Logged,
					// together with its site; otherwise the site is found or created in the
					// current system.
					if (x.Site.System.Placebo)
					{
						next = 0;

						if (Systems.TryGetValue(protocol, out networks) && networks.Count > 0)
						{
							next = Enumerable.Max(networks.Keys);
						}

						System logged = system(protocol, ++next, true, x.Site.System.LogID);

						sc = logged.site(site, true);

						logged.Label = sc.Label = "Logged";
					}
					else
					{
						sc = x.Site.System.site(site, true);
					}

					// A matching voice channel in any system of the protocol wins over the LCN on
					// the site just obtained.
					compatible = GetCompatible(protocol, site, history.LCN, vfo.Current.Hertz);

					x = (compatible.Count > 0) ? compatible[0] : sc.channel(history.LCN);

					break;

				case Verbs.System:

					// A record for the current system only refreshes its timestamp.
					if (x.Site.System.ID == history.Target)
					{
						x.Site.System.Last = history.Stamp;

						return;
					}

					System target = system(vfo.Current.Site.System.Protocol, history.Target, true);

					// For anything but Motorola, the VFO moves to a placebo channel on a new
					// placebo site of the target system, at the current frequency.
					if (target.Protocol != Protocols.Motorola)
					{
						x = new Channel(new Site(target) { Placebo = true, Label = "Channel 0", Color = Theme.DataFore });

						x.Hertz = vfo.Current.Hertz;

						x.Placebo = true;

						break;
					}

					// Motorola searches every site of the target for channels at the VFO's
					// frequency. Exactly one hit is used as it is; none or several fall back to a
					// placebo channel, placed on site 0 of the target when none of its sites has a
					// positive ID, including when it has no sites, and on a new placebo site
					// otherwise.
					bool unnumbered = true;

					long hertz = vfo.Current.Hertz;

					List<Channel> matches = new List<Channel>();

					foreach (Site each in target.Sites.Values)
					{
						if (each.ID > 0)
						{
							unnumbered = false;
						}

						foreach (Channel channel in each.Channels.Values)
						{
							if (channel.Hertz == hertz)
							{
								matches.Add(channel);
							}
						}
					}

					if (matches.Count == 1)
					{
						x = matches[0];

						break;
					}

					if (!unnumbered)
					{
						x = new Channel(new Site(target) { Placebo = true, Label = "Site 0", Color = Theme.DataFore });
					}
					else
					{
						x = new Channel(target.site(0, true));
					}

					x.Hertz = vfo.Current.Hertz;

					x.Placebo = true;

					break;

				case Verbs.SystemControl:

					// The owner is the target system, created if needed. A matching voice channel
					// there wins; otherwise site 0 is created or reused, marked placebo and
					// labelled Site 1, and gets a placebo channel for the LCN at the VFO's
					// frequency.
					System owner = x.Site.System;

					if (owner.ID != history.Target)
					{
						owner = system(owner.Protocol, history.Target, true);
					}

					compatible = owner.GetCompatible(history.LCN, vfo.Current.Hertz);

					if (compatible.Count > 0)
					{
						x = compatible[0];

						break;
					}

					Site zero = owner.site(0, true);

					zero.Placebo = true;

					zero.Label = "Site 1";

					zero.Color = Theme.DataFore;

					x = zero.channel(history.LCN);

					x.Hertz = vfo.Current.Hertz;

					x.Placebo = true;

					break;

				case Verbs.SiteSystemControl:

					// Within the current system, the current site handles the record itself and
					// any other site yields its channel for the LCN; for another system, that
					// system is created if needed and gives the same site and channel chain.
					if (vfo.Current.Site.System.ID == history.Target)
					{
						if (vfo.Current.Site.ID == history.Source)
						{
							x = x.Site.Dispatch(vfo, x, history);
						}
						else
						{
							x = x.Site.System.site(site, true).channel(history.LCN);
						}

						break;
					}

					x = system(vfo.Current.Site.System.Protocol, history.Target, true).site(site, true).channel(history.LCN);

					break;

				default:

					// Unlisted verbs go to the current system's Dispatch, and its return value is
					// ignored.
					vfo.Current.Site.System.Dispatch(vfo, history);

					return;
			}

			// This is a reference comparison, so a newly built Channel never equals the current
			// one and every placebo built above retunes the VFO.
			if (x != vfo.Current)
			{
				vfo.Control(x);
			}

			x.Site.System.Last = x.Site.Last = history.Stamp;
		}

		/// <summary>
		/// Collects candidate channels for a VFO from the current sites of signal-role VFOs on
		/// active radios. A channel is skipped when it is inactive, locked out or already followed,
		/// when another channel sharing any of its target addresses is followed, or when the VFO
		/// does not accept it.
		/// </summary>
		private List<Channel> availableChannels(VFO x)
		{
			List<Channel> result = new List<Channel>();

			foreach (Radio radio in Radios.Values)
			{
				if (!radio.Active)
				{
					continue;
				}

				foreach (VFO vfo in radio.VFOs)
				{
					if (vfo.Current == null)
					{
						continue;
					}

					if (vfo.Current.Site == null)
					{
						continue;
					}

					if (vfo.Role != Roles.Signal)
					{
						continue;
					}

					foreach (Channel channel in vfo.Current.Site.Channels.Values)
					{
						if (!channel.Active)
						{
							continue;
						}

						if (channel.Lockout)
						{
							continue;
						}

						if (channel.Follow != null)
						{
							continue;
						}

						bool followed = false;

						foreach (Address target in channel.Targets)
						{
							foreach (Channel other in target.Channels)
							{
								if (other == channel)
								{
									continue;
								}

								if (other.Follow != null)
								{
									followed = true;
								}
							}
						}

						if (followed)
						{
							continue;
						}

						if (!x.Accept(channel))
						{
							continue;
						}

						result.Add(channel);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Orders channels by descending Rank and counts null as Int16.MaxValue, so null sorts
		/// first: ranks 5, null and 2 sort as null, 5, 2.
		/// </summary>
		static Int32 compareChannelRank(Channel x, Channel y)
		{
			Int16 former = (x != null) ? x.Rank : Int16.MaxValue;

			Int16 latter = (y != null) ? y.Rank : Int16.MaxValue;

			if (former < latter)
			{
				return 1;
			}

			if (former > latter)
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Negates the channel order, so VFOs sort by ascending rank of their current channel: VFOs
		/// on ranks 5 and 2 sort as 2, 5.
		/// </summary>
		static Int32 compareVfoRank(VFO x, VFO y)
		{
			return -compareChannelRank(x.Current, y.Current);
		}

		/// <summary>
		/// Returns VFOs on active radios that support the channel's service, whose tag accepts it,
		/// and that are parked or hold a channel whose Rank is numerically greater than the
		/// candidate's. VFOs without a current channel are skipped, so the sort never meets a null
		/// Current.
		/// </summary>
		private List<VFO> availableVfos(Channel x)
		{
			List<VFO> result = new List<VFO>();

			foreach (Radio radio in Radios.Values)
			{
				if (!radio.Active)
				{
					continue;
				}

				foreach (VFO vfo in radio.VFOs)
				{
					if (vfo.Current == null)
					{
						continue;
					}

					if (!vfo.Supports(x.Service))
					{
						continue;
					}

					if (!vfo.Tag.Accept(x))
					{
						continue;
					}

					if (vfo.Parked || vfo.Current.Rank > x.Rank)
					{
						result.Add(vfo);
					}
				}
			}

			result.Sort(compareVfoRank);

			return result;
		}

		/// <summary>
		/// Tries to put a voice channel on some VFO and reports whether one started listening. It
		/// refuses locked-out or already followed channels, channels with no targets, frequencies
		/// below 136000000 Hz, and channels whose targets already have a followed channel.
		/// </summary>
		public bool Follow(Channel voice)
		{
			bool result = false;

			if (!voice.Lockout)
			{
				if (voice.Follow != null)
				{
					return false;
				}

				if (voice.Targets.Count == 0)
				{
					return false;
				}

				if (voice.Hertz < 136000000)
				{
					return false;
				}

				foreach (var entry in voice.Targets)
				{
					foreach (Channel other in entry.Channels)
					{
						if (other.Follow != null)
						{
							return false;
						}
					}
				}

				foreach (Radio radio in Radios.Values)
				{
					if (!radio.Active)
					{
						continue;
					}

					foreach (VFO entry in radio.VFOs)
					{
						// An active voice VFO already on a channel sharing a target stops the
						// search. Otherwise a parked voice VFO on an active zero-frequency channel
						// of this site, whose targets include the voice source, is tried first; if
						// it declines, Available finds it other work.
						if (entry.Role != Roles.Voice)
						{
							continue;
						}

						if (voice.ShareTargets(entry.Current))
						{
							return false;
						}

						if (entry.Current.Site != voice.Site)
						{
							continue;
						}

						if (!entry.Current.Active)
						{
							continue;
						}

						if (entry.Current.Hertz != 0)
						{
							continue;
						}

						if (!entry.Parked)
						{
							continue;
						}

						if (entry.Current.Targets.Count == 0)
						{
							continue;
						}

						if (!entry.Current.Targets.Contains(voice.Source))
						{
							continue;
						}

						if (entry.Listen(voice))
						{
							return true;
						}

						Available(entry);
					}
				}

				// Last resort: VFOs from availableVfos in ascending rank of their current channel;
				// the first that listens ends the search.
				foreach (VFO vfo in availableVfos(voice))
				{
					if (vfo.Listen(voice))
					{
						result = true;

						break;
					}
				}

				return result;
			}

			return false;
		}

		public void issueChanged(string reason)
		{
			Changed?.Invoke(this, reason);
		}

		/// <summary>
		/// Calls System.Clear on every system of every protocol; the Systems dictionaries keep
		/// their entries.
		/// </summary>
		public void Clear()
		{
			foreach (ConcurrentDictionary<uint, System> networks in Systems.Values)
			{
				foreach (System system in networks.Values)
				{
					system.Clear();
				}
			}
		}

		/// <summary>
		/// Offers the VFO its candidate channels in Channel.CompareRank order and stops at the
		/// first one it listens to; with no taker or no candidates the VFO is parked.
		/// </summary>
		public void Available(VFO avail)
		{
			List<Channel> x = availableChannels(avail);

			x.Sort(Channel.CompareRank);

			foreach (Channel y in x)
			{
				if (avail.Listen(y))
				{
					return;
				}
			}

			avail.Park();
		}

		/// <summary>
		/// The deadline is Last plus one hour, and Last advances by one interval per call instead
		/// of jumping to now. After a gap it catches up one hour per call: Last 10:00 and now 13:20
		/// give 11:00, then 12:00, then 13:00 on later calls, each queueing a save when AutoSave is
		/// on.
		/// </summary>
		public void Housekeeping()
		{
			foreach (Radio radio in Radios.Values)
			{
				radio.Gather();
			}

			DateTime deadline = Last + saveInterval;

			if (DateTime.Now >= deadline)
			{
				if (this.Theme.Store.AutoSave)
				{
					ThreadPool.QueueUserWorkItem(autoSave);
				}

				Last = deadline;
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread and needs Container to be set; the folder is saved before
		/// the configuration.
		/// </summary>
		private void autoSave(object x)
		{
			Container.SaveFolder(this);

			Container.SaveConfig(this);
		}

		/// <summary>
		/// Finds voice channels: in each system of the protocol that has the site, the first
		/// non-control channel matching both frequency and LCN is taken, so the list holds at most
		/// one channel per system.
		/// </summary>
		public List<Channel> GetCompatible(Protocols protocol, ushort site, ushort lcn, long hertz)
		{
			List<Channel> result = new List<Channel>();

			ConcurrentDictionary<uint, System> networks;

			if (Systems.TryGetValue(protocol, out networks))
			{
				foreach (System system in networks.Values)
				{
					Site x;

					if (!system.Sites.TryGetValue(site, out x))
					{
						continue;
					}

					foreach (Channel y in x.Channels.Values)
					{
						if (y.Control)
						{
							continue;
						}

						if (y.Hertz != hertz)
						{
							continue;
						}

						if (y.LCN != lcn)
						{
							continue;
						}

						result.Add(y);

						break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Finds control channels at the frequency on the site across all systems of the protocol;
		/// unlike the LCN overload, it keeps every match.
		/// </summary>
		public List<Channel> GetCompatible(Protocols protocol, ushort site, long hertz)
		{
			List<Channel> result = new List<Channel>();

			ConcurrentDictionary<uint, System> networks;

			if ((Systems.TryGetValue(protocol, out networks)))
			{
				foreach (System y in networks.Values)
				{
					Site x;

					if (!y.Sites.TryGetValue(site, out x))
					{
						continue;
					}

					foreach (Channel channel in x.Channels.Values)
					{
						if (!channel.Control)
						{
							continue;
						}

						if (channel.Hertz != hertz)
						{
							continue;
						}

						result.Add(channel);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Sends the text as one UTF-8 datagram to the connected loopback endpoint, and nothing
		/// when the socket is not connected. The method is async void, so the caller does not wait
		/// for the send.
		/// </summary>
		public async void Stream(string comment)
		{
			Byte[] z = Encoding.UTF8.GetBytes(comment.ToArray());

			if (Deliver != null && Deliver.Client.Connected)
			{
				await Deliver.SendAsync(z, z.Length);
			}
		}

		/// <summary>
		/// Walks each protocol and system in turn and returns the first site with this LogID; on a
		/// miss, site is null and the result is false.
		/// </summary>
		public bool GetSiteByLogID(uint SiteRef, out Site site)
		{
			site = null;

			foreach (var each in Systems.Values)
			{
				foreach (var e in each.Values)
				{
					if (e.SitesByLogID.TryGetValue(SiteRef, out site))
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Same walk as the site lookup, using each system's Channels table keyed by LogID.
		/// </summary>
		public bool GetChannelByLogID(uint logid, out Channel channel)
		{
			channel = null;

			foreach (var each in Systems.Values)
			{
				foreach (var e in each.Values)
				{
					if (e.Channels.TryGetValue(logid, out channel))
					{
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Sums each ColorSet's score on the address's label, tag and notes per color, then writes
		/// the color with the highest positive total into color. With red sets scoring 2 and 1 and
		/// a blue set scoring 2, red totals 3 and wins. A tie keeps whichever color the dictionary
		/// enumerates first; when no total exceeds zero, color is untouched and the result is
		/// false.
		/// </summary>
		public bool Eval(Address basic, ref int color)
		{
			ConcurrentDictionary<int, int> result = new ConcurrentDictionary<int, int>();

			foreach (ColorSet a in Sets)
			{
				int b = a.Color;

				int c = a.Eval(basic.Label) + a.Eval(basic.Tag) + a.Eval(basic.Notes);

				if (!result.ContainsKey(b))
				{
					result[a.Color] = c;

					continue;
				}

				result[b] += c;
			}

			int y = 0;

			foreach (KeyValuePair<int, int> each in result)
			{
				if (each.Value > y)
				{
					color = each.Key;

					y = each.Value;
				}
			}

			return y > 0;
		}

		/// <summary>
		/// True when any channel on the site has a positive frequency; pairSites uses it to leave
		/// out unmatched source sites that carry no frequencies.
		/// </summary>
		private static bool hasFrequency(Site x)
		{
			bool result = false;

			foreach (Channel channel in x.Channels.Values)
			{
				if (channel.Hertz > 0)
				{
					result = true;

					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Scores a possible pairing of two sites by how many channel pairs share a frequency.
		/// Compare sorts ascending, so the best candidate ends up last.
		/// </summary>
		private class Candidate
		{
			public Site First;

			public Site Second;

			public Int32 Score;

			/// <summary>
			/// Starts from the score difference, adds 1 when x's two sites share a label and
			/// subtracts 1 when y's do. On a tie, the score per channel of the Second site decides:
			/// x with score 4 over 8 channels (0.5) ranks above y with 4 over 10 (0.4).
			/// </summary>
			public static Int32 Compare(Candidate x, Candidate y)
			{
				Int32 result = x.Score - y.Score;

				if (x.First.Label == x.Second.Label)
				{
					result++;
				}

				if (y.First.Label == y.Second.Label)
				{
					result--;
				}

				if (result == 0)
				{
					Double[] d = new Double[2];

					d[0] = x.Score;

					d[0] /= x.Second.Channels.Count;

					d[1] = y.Score;

					d[1] /= y.Second.Channels.Count;

					if (d[0] > d[1])
					{
						return 1;
					}

					if (d[0] < d[1])
					{
						return -1;
					}
				}

				return result;
			}
		}

		private class Bucket
		{
			public ushort ID;

			public List<Site> Left = new List<Site>();

			public List<Site> Right = new List<Site>();
		}

		private void pairBucket(Protocols x, Origins y, Bucket z, List<Site.Pair> pairs)
		{
			List<Site> lefts = new List<Site>(z.Left);

			List<Site> rights = new List<Site>(z.Right);

			foreach (Site leftSite in lefts)
			{
				if (leftSite.SID == 0)
				{
					continue;
				}

				foreach (Site rightSite in rights)
				{
					if (leftSite.SID != rightSite.SID)
					{
						continue;
					}

					Site.Pair pair = new Site.Pair();

					pair.Left = leftSite;

					pair.Right = rightSite;

					pairs.Add(pair);

					z.Left.Remove(leftSite);

					z.Right.Remove(rightSite);
				}
			}

			bool f = (x == Protocols.LTR) || (x == Protocols.EDACS48) || (x == Protocols.EDACS96) || (y != Origins.RRSOAP);

			List<Candidate> candidates = new List<Candidate>();

			foreach (Site a in z.Left)
			{
				foreach (Site b in z.Right)
				{
					if (x == Protocols.APCOP25)
					{
						if (a.ID != b.ID)
						{
							continue;
						}
					}
					else if ((b.ID % 100) != (a.ID % 100))
					{
						continue;
					}

					Candidate item = new Candidate();

					item.First = a;
					item.Second = b;

					foreach (Channel c in a.Channels.Values)
					{
						foreach (Channel d in b.Channels.Values)
						{
							if (c.Hertz != d.Hertz)
							{
								continue;
							}

							if (f && c.LCN != d.LCN)
							{
								continue;
							}

							item.Score++;
						}
					}

					candidates.Add(item);
				}
			}

			candidates.Sort(Candidate.Compare);

			while (candidates.Count > 0)
			{
				Candidate highest = candidates[candidates.Count - 1];

				List<Candidate> remove = new List<Candidate>();

				foreach (Candidate entry in candidates)
				{
					if (entry.First == highest.First || entry.Second == highest.Second)
					{
						remove.Add(entry);
					}
				}

				foreach (Candidate entry in remove)
				{
					candidates.Remove(entry);
				}

				Site.Pair pair = new Site.Pair();

				pair.Left = highest.Second;

				pair.Right = highest.First;

				pairs.Add(pair);

				z.Right.Remove(pair.Right);

				z.Left.Remove(pair.Left);
			}
		}

		private List<Site.Pair> pairSitesByID(System.Pair x)
		{
			Dictionary<ushort, Bucket> result = new Dictionary<ushort, Bucket>();

			Bucket bucket;

			foreach (Site entry in x.Left.SitesByLogID.Values)
			{
				if (!result.TryGetValue(entry.ID, out bucket))
				{
					result[entry.ID] = bucket = new Bucket();
				}

				bucket.Left.Add(entry);
			}

			foreach (Site entry in x.Right.SitesByLogID.Values)
			{
				if (!result.TryGetValue(entry.ID, out bucket))
				{
					result[entry.ID] = bucket = new Bucket();
				}

				bucket.Right.Add(entry);
			}

			List<Site.Pair> r = new List<Site.Pair>();

			foreach (Bucket y in result.Values)
			{
				pairBucket(x.Right.Protocol, x.Right.Store.Origin, y, r);
			}

			return r;
		}

		/// <summary>
		/// Pairs each source site (Right) with a local one (Left). Sites with equal nonzero SID
		/// pair first, the rest are scored as Candidates and paired greedily, and leftover source
		/// sites with at least one frequency get a local site, while those without frequencies are
		/// left out.
		/// </summary>
		private List<Site.Pair> pairSites(System.Pair x)
		{
			// Channel matching also requires equal LCN unless the source came from RRSOAP and the
			// protocol is Band-supported.
			bool f = (x.Right.Store.Origin != Origins.RRSOAP) || !Band.Supports(x.Left.Protocol);

			List<Site> left = new List<Site>(x.Left.SitesByLogID.Values);

			List<Site> right = new List<Site>(x.Right.SitesByLogID.Values);

			List<Site.Pair> result = new List<Site.Pair>();

			List<Candidate> save = new List<Candidate>();

			foreach (Site first in right)
			{
				if (first.SID == 0)
				{
					continue;
				}

				// Each source site takes only the first local site with its SID.
				foreach (Site second in left)
				{
					if (second.SID == 0 || first.SID != second.SID)
					{
						continue;
					}

					Site.Pair pair = new Site.Pair();

					pair.Left = second;

					pair.Right = first;

					result.Add(pair);

					break;
				}
			}

			foreach (Site.Pair pair in result)
			{
				left.Remove(pair.Left);

				right.Remove(pair.Right);
			}

			foreach (Site right_site in right)
			{
				foreach (Site left_site in left)
				{
					Protocols protocol = left_site.System.Protocol;

					// EDACS, LTR and Passport compare IDs modulo 100, so 105 and 5 match; other
					// protocols need equal IDs.
					switch (protocol)
					{
						case Protocols.EDACS48:
						case Protocols.EDACS96:
						case Protocols.LTR:
						case Protocols.Passport:

							if (left_site.ID % 100 != right_site.ID % 100)
							{
								continue;
							}

							break;

						default:

							if (right_site.ID != left_site.ID)
							{
								continue;
							}

							break;
					}

					Candidate item = new Candidate();

					item.Second = left_site;

					item.First = right_site;

					foreach (Channel x_channel in right_site.Channels.Values)
					{
						foreach (Channel y_channel in left_site.Channels.Values)
						{
							if (x_channel.Hertz != y_channel.Hertz)
							{
								continue;
							}

							if (f && x_channel.LCN != y_channel.LCN)
							{
								continue;
							}

							item.Score++;
						}
					}

					save.Add(item);
				}
			}

			save.Sort(Candidate.Compare);

			// Greedy pass: the best remaining candidate is paired, and every candidate sharing
			// either of its sites is dropped, so each site is used at most once.
			while (save.Count > 0)
			{
				Candidate high = save[save.Count - 1];

				List<Candidate> remove = new List<Candidate>();

				foreach (Candidate each in save)
				{
					if (high.First == each.First || high.Second == each.Second)
					{
						remove.Add(each);
					}
				}

				foreach (Candidate item in remove)
				{
					save.Remove(item);
				}

				Site.Pair pair = new Site.Pair();

				pair.Left = high.Second;

				pair.Right = high.First;

				result.Add(pair);

				left.Remove(pair.Left);

				right.Remove(pair.Right);
			}

			foreach (Site site in right)
			{
				if (!hasFrequency(site))
				{
					continue;
				}

				Site.Pair pair = new Site.Pair();

				// A free ID gets a site created under it; a taken ID calls the site overload with
				// the next store LogID instead.
				if (!x.Left.Sites.ContainsKey(site.ID))
				{
					pair.Left = x.Left.site(site.ID, true);
				}
				else
				{
					pair.Left = x.Left.site(site.ID, ++x.Left.Store.LogID, false);
				}

				pair.Right = site;

				result.Add(pair);

				// New local sites start with no history: First and Last at DateTime.MinValue and
				// zero hits.
				pair.Left.Last = pair.Left.First = DateTime.MinValue;

				pair.Left.Hits = 0;
			}

			return result;
		}

		/// <summary>
		/// Collects Left, plus each zone of the source system that exists locally and delegates to
		/// itself, together with that system's own zones, then delegates each collected system not
		/// already pointing at Left. A zone ID with no local system is created and pointed at Left
		/// directly; one already delegated elsewhere is skipped.
		/// </summary>
		private void linkZones(System.Pair x, ConcurrentDictionary<uint, System> y)
		{
			Dictionary<uint, System> z = new Dictionary<uint, System>();

			System delegated;

			z.Add(x.Left.ID, x.Left);

			foreach (System zone in x.Right.Zones)
			{
				if (!y.TryGetValue(zone.ID, out delegated))
				{
					system(x.Left.Protocol, zone.ID, true).Delegate = x.Left;

					continue;
				}

				if (delegated.Delegate != delegated)
				{
					continue;
				}

				z[delegated.ID] = delegated;

				foreach (System delegation in delegated.Zones)
				{
					z[delegation.ID] = delegation;
				}
			}

			foreach (System sys in z.Values)
			{
				if (sys.Delegate != x.Left)
				{
					x.Left.Delegation(sys);
				}
			}
		}

		/// <summary>
		/// Folds every system of another Store into this one. For each source system it finds or
		/// creates the local match, reports changed site pairs, merges groups and users into the
		/// local delegate, links zones, delegates same-SID systems, and then reports changed groups
		/// and users through the Container callbacks when they are set.
		/// </summary>
		public void Merge(Store source)
		{
			ConcurrentDictionary<uint, System> systems;

			uint next;

			foreach (var x in source.Systems)
			{
				systems = null;

				if (!Systems.TryGetValue(x.Key, out systems))
				{
					systems = new ConcurrentDictionary<uint, System>();

					Systems[x.Key] = systems;
				}

				foreach (System y in x.Value.Values)
				{
					System.Pair p = new System.Pair();

					p.Right = y;

					// Band-supported protocols match a local system by ID. Others match by SID,
					// where the last nonzero match wins, or else get a new ID one above the highest key.
					if (Band.Supports(y.Protocol))
					{
						// Existence is checked before the creating call so that only a newly
						// created system gets its statistics reset.
						bool exists = (system(y.Protocol, y.ID, false) != null);

						p.Left = system(y.Protocol, y.ID, true);

						p.Right = y;

						if (!exists)
						{
							p.Left.Last = p.Left.First = DateTime.MinValue;

							p.Left.Hits = 0;
						}
					}
					else
					{
						foreach (System local in systems.Values)
						{
							if (local.SID == y.SID && y.SID != 0)
							{
								p.Left = local;
							}
						}

						if (p.Left == null)
						{
							next = 0;

							// Keys 2 and 9 give the new ID 10; an empty bucket gives 1.
							if (systems.Keys.Count > 0)
							{
								next = Enumerable.Max(systems.Keys);
							}

							p.Left = system(y.Protocol, next + 1, true);

							p.Left.Last = p.Left.First = DateTime.MinValue;

							p.Left.Hits = 0;
						}
					}

					p.Differences();

					List<Site.Pair> save = new List<Site.Pair>();

					foreach (Site.Pair pair in pairSites(p))
					{
						if (pair.Differences())
						{
							save.Add(pair);
						}
					}

					if (save.Count > 0)
					{
						// Container itself must be set; only its callbacks are null-checked.
						if (Container.Sites != null)
						{
							Container.Sites(save);
						}
					}

					List<Group.Pair> groups = new List<Group.Pair>();

					// A source system that delegates to another contributes sites only; groups,
					// users and zones are skipped for it.
					if (p.Right.Delegate != p.Right)
					{
						continue;
					}

					foreach (Group group in p.Right.Groups.Values)
					{
						Group.Pair pair = new Group.Pair();

						pair.Right = group;

						// Groups land in the local delegate; new ones start with cleared First,
						// Last and Hits before the source is merged in and its color and rank are
						// copied.
						if (!p.Left.Delegate.Groups.TryGetValue(group.ID, out pair.Left))
						{
							pair.Left = p.Left.Delegate.group(group.ID, true);

							pair.Left.Last = pair.Left.First = DateTime.MinValue;

							pair.Left.Hits = 0;
						}

						pair.Left.Merge(pair.Right);

						pair.Left.Color = pair.Right.Color;

						pair.Left.Rank = pair.Right.Rank;

						if (pair.Differences())
						{
							groups.Add(pair);
						}
					}

					List<User.Pair> users = new List<User.Pair>();

					// Users follow the same steps as groups, and unchanged pairs are not reported.
					foreach (User user in p.Right.Users.Values)
					{
						User.Pair pair = new User.Pair();

						pair.Right = user;

						if (!p.Left.Delegate.Users.TryGetValue(user.ID, out pair.Left))
						{
							pair.Left = p.Left.Delegate.user(user.ID, true);

							pair.Left.Last = pair.Left.First = DateTime.MinValue;

							pair.Left.Hits = 0;
						}

						pair.Left.Merge(pair.Right);

						pair.Left.Color = pair.Right.Color;

						pair.Left.Rank = pair.Right.Rank;

						if (!pair.Differences())
						{
							continue;
						}

						users.Add(pair);
					}

					// From here Left is the delegate, so zone linking and SID delegation act on
					// the system that owns the groups and users.
					p.Left = p.Left.Delegate;

					linkZones(p, systems);

					// Every local system with the same nonzero SID that is not yet a zone of the
					// delegate is delegated to it.
					if (p.Left.SID != 0)
					{
						foreach (System y_syst in systems.Values)
						{
							if (y_syst.SID != p.Left.SID)
							{
								continue;
							}

							if (p.Left.Zones.Contains(y_syst))
							{
								continue;
							}

							p.Left.Delegation(y_syst);
						}
					}

					if (groups.Count > 0)
					{
						if (Container.Groups != null)
						{
							Container.Groups(groups);
						}
					}

					if (users.Count > 0)
					{
						if (Container.Users != null)
						{
							Container.Users(users);
						}
					}
				}
			}
		}

		public void Audit()
		{
			Dictionary<uint, bool> y = new Dictionary<uint, bool>();

			foreach (ConcurrentDictionary<uint, System> networks in Systems.Values)
			{
				foreach (System network in networks.Values)
				{
					foreach (Site site in network.Sites.Values)
					{
						y.ContainsKey(site.LogID);

						y[site.LogID] = true;

						foreach (Channel channel in site.Channels.Values)
						{
							y.ContainsKey(channel.LogID);

							y[channel.LogID] = true;
						}
					}
				}
			}
		}
	}
}
