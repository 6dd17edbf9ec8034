/*
 * Models one site of a trunked radio system: it owns the site's channels keyed by LCN, the band
 * plans that turn an LCN into a frequency and back, and peer links to neighbouring sites, plus
 * grids and a view for display. Decoded History records enter through Dispatch, which creates
 * channels on demand through channel and updates access, the control channel, band plans and
 * peers. Peer records are passed on to the neighbour site's Peerage, which marks that site's
 * control channel. New channels get a LogID from the store counter, are registered in both this
 * site's Channels and the owning System's Channels, and are announced through the site and system
 * ChannelAdded delegates. Remove and Clear tear a site down and set System to null, so methods
 * that read System must not be called afterwards; Pair merges a second site's text, band plans and
 * channels into a first.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Extensions;

namespace Types {
	public class Site : Basic {
		/// <summary>
		/// These are plain delegate fields, not events, so any holder can assign them, and each is
		/// invoked null-conditionally so unassigned ones are skipped. The string carries a reason
		/// such as "New", "Changed" or "Control".
		/// </summary>
		public global::System.Action<Site,string> Changed;
		public global::System.Action<Site,string> Removed;
		public global::System.Action<Channel,string> ChannelAdded;
		public global::System.Action<Band,string> BandAdded;
		public global::System.Action<Peer,string> PeerAdded;

		/// <summary>
		/// This is the owning system; it becomes null after Remove or Clear.
		/// </summary>
		private System _system;
		public System System { get { return unchecked(this._system); } set { unchecked { this._system = value; } } }

		private ushort _id;
		public ushort ID { get { return unchecked(this._id); } set { unchecked { this._id = value; } } }

		private bool _placebo;
		public bool Placebo { get { return unchecked(this._placebo); } set { unchecked { this._placebo = value; } } }

		private Channel _control;
		public Channel Control { get { return unchecked(this._control); } set { unchecked { this._control = value; } } }

		/// <summary>
		/// 4096 marks Access as not yet learned: Merge copies the other site's Access only while it
		/// still holds this value, and Dispatch overwrites it with the 16-bit Source of Tone and
		/// most control records.
		/// </summary>
		private ushort _access = 4096;
		public ushort Access { get { return unchecked(this._access); } set { unchecked { this._access = value; } } }

		private bool _shuffle;
		public bool Shuffle { get { return unchecked(this._shuffle); } set { unchecked { this._shuffle = value; } } }

		private Annunciators _emergencies;
		public Annunciators Emergencies { get { return unchecked(this._emergencies); } set { unchecked { this._emergencies = value; } } }

		private Annunciators _failsoft;
		public Annunciators Failsoft { get { return unchecked(this._failsoft); } set { unchecked { this._failsoft = value; } } }

		private Annunciators _logins;
		public Annunciators Logins { get { return unchecked(this._logins); } set { unchecked { this._logins = value; } } }

		public override global::System.DateTime Last {
			get {
				return base.Last;
			}

			// A real stamp is also pushed to the owning System's Last, so the system's stamp
			// follows its sites. Assigning MinValue, or setting Last while System is null, changes
			// only this site.
			set {
				unchecked {
					base.Last = value;
					if (this.System != null && value != global::System.DateTime.MinValue) {
						this.System.Last = value;
					}
				}
			}
		}

		private int _split = 193;
		public int Split { get { return unchecked(this._split); } set { unchecked { this._split = value; } } }

		private UI.Grid _uiPatches;
		public UI.Grid uiPatches { get { return unchecked(this._uiPatches); } private set { unchecked { this._uiPatches = value; } } }

		private ConcurrentDictionary<string,Property> _persist = new ConcurrentDictionary<string, Property>();
		public ConcurrentDictionary<string,Property> Persist { get { return unchecked(this._persist); } private set { unchecked { this._persist = value; } } }
		/// <summary>
		/// Band plans are scanned in insertion order by Eval and Reverse, so when ranges overlap
		/// the earliest band wins.
		/// </summary>
		private SynchronizedCollection<Band> _bandplans = new SynchronizedCollection<Band>();
		public SynchronizedCollection<Band> Bandplans { get { return unchecked(this._bandplans); } private set { unchecked { this._bandplans = value; } } }
		private UI.Grid _uiBandplans;
		public UI.Grid uiBandplans { get { return unchecked(this._uiBandplans); } private set { unchecked { this._uiBandplans = value; } } }

		/// <summary>
		/// Each channel here is keyed by LCN and also appears in System.Channels under its LogID;
		/// channel and clone keep both maps in step.
		/// </summary>
		private ConcurrentDictionary<ushort,Channel> _channels = new ConcurrentDictionary<ushort, Channel>();
		public ConcurrentDictionary<ushort,Channel> Channels { get { return unchecked(this._channels); } private set { unchecked { this._channels = value; } } }
		private UI.Grid _uiChannels;
		public UI.Grid uiChannels { get { return unchecked(this._uiChannels); } private set { unchecked { this._uiChannels = value; } } }
		private UI.Grid _uiCalls;
		public UI.Grid uiCalls { get { return unchecked(this._uiCalls); } private set { unchecked { this._uiCalls = value; } } }
		private SynchronizedCollection<Peer> _peers = new SynchronizedCollection<Peer>();
		public SynchronizedCollection<Peer> Peers { get { return unchecked(this._peers); } private set { unchecked { this._peers = value; } } }
		private UI.Grid _uiPeers;
		public UI.Grid uiPeers { get { return unchecked(this._uiPeers); } private set { unchecked { this._uiPeers = value; } } }

		private View _view;
		public View View { get { return unchecked(this._view); } private set { unchecked { this._view = value; } } }
		private readonly UI.Frame _frame = new UI.Frame();
		public UI.Frame Frame {
			get {
				return unchecked(this._frame);
			}
		}

		private Span _span;
		public Span Span { get { return unchecked(this._span); } private set { unchecked { this._span = value; } } }

		/// <summary>
		/// LogID is the key in System.SitesByLogID and is separate from ID; Remove uses it to drop
		/// that index entry.
		/// </summary>
		private uint _logID;
		public uint LogID { get { return unchecked(this._logID); } set { unchecked { this._logID = value; } } }

		private readonly UI.Info _info = new UI.Info();
		public UI.Info Info {
			get {
				return unchecked(this._info);
			}
		}

		private uint _sid;
		public uint SID { get { return unchecked(this._sid); } set { unchecked { this._sid = value; } } }
		private UI.Grid _uiHistory;
		public UI.Grid uiHistory { get { return unchecked(this._uiHistory); } private set { unchecked { this._uiHistory = value; } } }

		/// <summary>
		/// Span and View are built only when x has a Store; otherwise both stay null. The grid
		/// strings name the display columns, and the frame defaults to 640 by 480.
		/// </summary>
		public Site(System x) {
			this.System = x;
			if(x != null && x.Store != null) {
				this.Span = new Span();
				this.View = new View(this, this.System.Store.Past, this.Span);
			}

			this.uiBandplans = new UI.Grid("Lo Hi Base Spacing Slot");
			this.uiChannels = new UI.Grid("LCN Frequency Mode CTCSS");
			this.uiCalls = new UI.Grid("Stamp Source Target Service Type Name");
			this.uiPeers = new UI.Grid("LogID Site ID Label Recent Active Valid Failure Mode Slot");
			this.uiPatches = new UI.Grid("Site ID Label Recent Active Valid Failure Mode Slot");
			this.uiHistory = new UI.Grid("Stamp Source Target Service Type LCN Result");

			this.Frame.Wide = 640;
			this.Frame.High = 480;
		}

		public Site(System x, Site y) {
			unchecked {
				this.System = x;

				// Only descriptive and configuration values come from y; ID, LogID, SID, Control,
				// Placebo and the annunciator settings keep their defaults.
				Notes = y.Notes;
				Color = y.Color;
				Label = y.Label;

				Access = y.Access;
				Shuffle = y.Shuffle;
				Split = y.Split;

				if(x != null) {
					this.Span = new Span();
					this.View = new View(this, this.System.Store.Past, this.Span);
				}

				Persist = new ConcurrentDictionary<string,Property>();
				// The band plan copy holds the same Band objects as y; each channel is cloned into
				// this site. Persist and Peers start empty. x must have a Store here.
				Bandplans = new SynchronizedCollection<Band>(y.Bandplans);
				foreach(KeyValuePair<ushort,Channel> c in y.Channels) {
					clone(c.Key, c.Value).Site = this;
				}
				Peers = new SynchronizedCollection<Peer>();

				this.uiBandplans = new UI.Grid(y.uiBandplans);
				this.uiChannels = new UI.Grid(y.uiChannels);
				this.uiCalls = new UI.Grid(y.uiCalls);
				this.uiPeers = new UI.Grid(y.uiPeers);
				this.uiPatches = new UI.Grid(y.uiPatches);
				this.uiHistory = new UI.Grid(y.uiHistory);

				this.Frame.Wide = y.Frame.Wide;
				this.Frame.High = y.Frame.High;
			}
		}

		/// <summary>
		/// When the store has a SynchronizationContext and the caller is on another thread, Changed
		/// is queued there with Post and the caller does not wait. With no context, or when already
		/// on it, handlers run synchronously. Some paths in Dispatch and Peerage invoke Changed
		/// directly and so run on the calling thread.
		/// </summary>
		public void fireChanged(string reason) {
			SynchronizationContext context = this.System?.Store?.Context;

			unchecked {
				if(context != null && context != SynchronizationContext.Current) {
					context.Post(delegate { this.Changed?.Invoke(this, reason); }, this);
				} else {
					this.Changed?.Invoke(this, reason);
				}
			}
		}

		/// <summary>
		/// Order matters: Removed fires while the site is still populated and attached, then
		/// channels and peers remove themselves and the LogID and ID index entries are dropped.
		/// System is set to null last because every earlier step reads it.
		/// </summary>
		public void Remove(string reason) {
			Deleted = true;
			this.Removed?.Invoke(this, reason);

			// Looping over a snapshot keeps the loop unaffected by any change Channel.Remove makes
			// to Channels.
			List<Channel> channels = new List<Channel>(this.Channels.Values);

			foreach(Channel x in channels) {
				x.Remove(reason);
			}

			this.System.SitesByLogID.Remove(LogID, this);

			foreach(Peer x in Peers.ToList()) {
				x.Remove(reason);
			}
			Peers.Clear();
			Bandplans.Clear();
			this.View.Remove(true);
			this.System.Sites.Remove(ID, this);
			this.System = null;
		}

		/// <summary>
		/// Unlike Remove, Clear raises no Removed event and calls Clear rather than Remove on
		/// channels and peers. It leaves the system's site indexes alone and closes the View
		/// instead of removing it.
		/// </summary>
		public void Clear() {
			Deleted = true;

			using(IEnumerator<Channel> enumerator = this.Channels.Values.GetEnumerator()) {
				while(enumerator.MoveNext()) {
					enumerator.Current.Clear();
				}
			}
			this.Channels.Clear();
			using(IEnumerator<Peer> enumerator = Peers.GetEnumerator()) {
				while(enumerator.MoveNext()) {
					enumerator.Current.Clear();
				}
			}
			Peers.Clear();
			Bandplans.Clear();
			this.View.Close();
			this.System = null;
		}

		/// <summary>
		/// The channel is created on first use. It takes the next store LogID, and the counter is
		/// pre-incremented, so with LogID at 41 the channel gets 42. It is registered under that ID
		/// in System.Channels and gets a frequency when a band covers its LCN, and only then do
		/// both ChannelAdded delegates fire.
		/// </summary>
		public Channel channel(ushort lcn) {
			Channel x;
			long y;
			if(!this.Channels.TryGetValue(lcn, out x)) {
				x = new Channel(this);
				this.Channels[lcn] = x;
				x.LCN = lcn;
				x.LogID = ++this.System.Store.LogID;
				this.System.Channels[x.LogID] = x;

				y = x.Hertz;
				if(Eval(x.LCN,out y)) {
					x.Hertz = y;
				}

				unchecked {
					this.ChannelAdded?.Invoke(x,"New");
					global::System.Action<Channel,string> z = this.System.ChannelAdded;
					z?.Invoke(x,"New");
				}
			}
			return x;
		}

		/// <summary>
		/// Lookup is by LogID across the whole system rather than by LCN, so a known LogID returns
		/// the channel that holds it whatever its site or LCN. A new channel takes the given LogID
		/// without advancing the store counter. With logid 0 a bare channel tied to this site is
		/// returned, but it is placed in neither map and no delegate is invoked.
		/// </summary>
		public Channel channel(ushort lcn, uint logid) {
			Channel x;
			long y;
			if(logid != 0) {
				if(!this.System.Channels.TryGetValue(logid, out x)) {
					x = new Channel(this);
					x.LCN = lcn;
					this.Channels[lcn] = x;
					x.LogID = logid;
					this.System.Channels[x.LogID] = x;

					y = x.Hertz;
					if(Eval(x.LCN,out y)) {
						x.Hertz = y;
					}

					unchecked {
						this.ChannelAdded?.Invoke(x,"New");
						global::System.Action<Channel,string> z = this.System.ChannelAdded;
						z?.Invoke(x,"New");
					}
				}
			} else {
				x = new Channel(this);
			}

			return x;
		}

		/// <summary>
		/// This registers the copy the way channel does, but it overwrites any existing entry for
		/// lcn. ChannelAdded fires before the band-plan frequency is applied, so handlers see the
		/// channel without that frequency.
		/// </summary>
		public Channel clone(ushort lcn, Channel copy) {
			Channel x = new Channel(lcn,copy);

			long y;

			x.LogID = ++this.System.Store.LogID;
			this.Channels[lcn] = x;
			this.System.Channels[x.LogID] = x;

			unchecked {
				this.ChannelAdded?.Invoke(x,"New");
				global::System.Action<Channel,string> z = this.System.ChannelAdded;
				z?.Invoke(x,"New");
			}

			y = x.Hertz;
			if(Eval(x.LCN,out y)) {
				x.Hertz = y;
			}

			return x;
		}

		/// <summary>
		/// Applies one decoded record to this site and returns the channel the receiver should
		/// treat as control. Only the control verbs replace current, with the channel for
		/// history.LCN. Verbs not listed have no effect.
		/// </summary>
		public Channel Dispatch(VFO vfo, Channel current, History history) {
			Channel x = null;
			Verbs y = history.Verb;

			switch(y) {
			// A grant or continuation places its call on history.LCN. Every other active channel
			// on this site that shares a target with it is deactivated, and a VFO following such a
			// channel moves to the new one if it accepts it.
			case Verbs.GrantGroup:
			case Verbs.GrantUser:
			case Verbs.ContinueGroup:
			case Verbs.ContinueUser:
			case Verbs.GrantPatch:
			case Verbs.ContinuePatch:
			case Verbs.Upload:
			case Verbs.Download: {
					x = channel(history.LCN);
					x.Dispatch(vfo, history);

					foreach(Channel other in this.Channels.Values) {
						if(other == x) {
							continue;
						}
						if(!other.Active) {
							continue;
						}
						if(!other.ShareTargets(x)) {
							continue;
						}

						VFO follow = other.Follow;
						if(follow != null && follow.Accept(x)) {
							follow.Listen(x);
						}
						other.Active = false;
					}
					return current;
				}

			case Verbs.Release:
			case Verbs.BSI:
			case Verbs.BSICallsign:
			case Verbs.BSIAddress: {
					x = channel(history.LCN);
					x.Dispatch(vfo, history);
					return current;
				}

			case Verbs.SiteAlternate: {
					x = channel(history.LCN);
					x.Dispatch(vfo, history);
					// Stamping the site here also updates System.Last through the Last setter.
					Last = history.Stamp;
					return current;
				}

			case Verbs.Tone: {
					// Access takes the low 16 bits of Source, and only a change fires Changed.
					ushort access = (ushort)history.Source;
					if(Access != access) {
						Access = access;
						fireChanged("Changed");
					}
					return current;
				}

			case Verbs.Control:
			case Verbs.SiteControl:
			case Verbs.SystemControl:
			case Verbs.SiteSystemControl: {
					// This LCN becomes the control channel. A channel with no frequency yet takes
					// the receiver's current tuning. LTR stops once the channel is marked,
					// Passport leaves Access alone, and other protocols take Access from Source.
					current = channel(history.LCN);
					if(current.Hertz == 0) {
						current.Hertz = vfo.Current.Hertz;
					}
					current.Control = true;
					current.Last = Last = history.Stamp;

					if(this.System.Protocol == Protocols.LTR) {
						return current;
					}

					if(this.System.Protocol != Protocols.Passport) {
						ushort access = (ushort)history.Source;
						if(Access != access) {
							Access = access;
							fireChanged("Changed");
						}
					}

					if(Control != current) {
						Control = current;
						unchecked {
							this.Changed?.Invoke(this,"Control");
						}
					}
					return current;
				}

			case Verbs.Bandplan: {
					Band z = null;
					foreach(Band b in this.Bandplans) {
						// Bands are matched by their Lo, which arrives in history.LCN. Type,
						// Target, Source and Service supply Hi, base, spacing and slots in the
						// order band takes them.
						if(b.Lo == history.LCN) {
							z = b;
							break;
						}
					}

					if(z == null) {
						z = band(history.LCN, history.Type, (int)history.Target, (int)history.Source, (byte)history.Service, "Heard");
					} else {
						// This Band is built only for comparison, so an identical repeat
						// announcement returns early with no events.
						Band n = new Band(this, history.LCN, history.Type, (int)history.Target, (int)history.Source, (byte)history.Service);
						if(z.Hi == n.Hi && z.Spacing == n.Spacing && z.Base == n.Base && z.Slots == n.Slots) {
							return current;
						}

						z.Hi = n.Hi;
						z.Spacing = n.Spacing;
						z.Slots = n.Slots;
						z.Base = n.Base;
						z.fireChanged("Modified");
					}

					// band has already filled in frequencies for a newly added band. For APCOP25
					// this loop also fills in channels within Lo..Hi that are still at 0 Hz after
					// a modification, using the site-wide Eval, so an earlier band covering the
					// same LCN takes priority.
					if(this.System.Protocol != Protocols.APCOP25) {
						return current;
					}

					foreach(Channel c in this.Channels.Values) {
						if(c.Hertz != 0) {
							continue;
						}
						if(c.LCN < z.Lo) {
							continue;
						}
						if(c.LCN > z.Hi) {
							continue;
						}

						long hertz = 0;
						if(Eval(c.LCN, out hertz)) {
							c.Hertz = hertz;
							c.fireChanged("Modified");
						}
					}
					return current;
				}

			case Verbs.Peer: {
					// This record names an adjacent site in the same system by Source; a record
					// about this site itself is ignored.
					if(history.Source == this.ID) {
						return current;
					}

					ushort source = (ushort)history.Source;
					Peer v = null;
					bool added = false;

					foreach(Peer p in this.Peers) {
						if(p.Neighbor.ID == source && p.Neighbor.System == this.System) {
							v = p;
							break;
						}
					}

					// The new peer goes into current.Site's list while the search scans this
					// site's Peers, so current must not be null here.
					if(v == null) {
						added = true;
						v = new Peer(current.Site);
						current.Site.Peers.Add(v);
						v.Neighbor = this.System.site(source, true);
					}

					v.Last = history.Stamp;
					// The low four bits of Type set Active (1), Valid (2), Failure (4) and
					// Conventional (8), so Type 3 marks a peer active and valid.
					v.Valid = (history.Type & 2) != 0;
					v.Failure = (history.Type & 4) != 0;
					v.Conventional = (history.Type & 8) != 0;
					v.Active = (history.Type & 1) != 0;

					if(added) {
						current.Site.PeerAdded?.Invoke(v,"New");
						current.Site.System.PeerAdded?.Invoke(v,"New");
					} else {
						v.Changed?.Invoke(v,"Changed");
					}
					return current;
				}

			case Verbs.PeerControl:
			case Verbs.PeerAlternate: {
					ushort source = (ushort)history.Source;
					if(source == this.ID) {
						return current;
					}

					Peer v = null;
					bool added = false;

					// Peers are matched by neighbour ID alone, whatever their system. The recorded
					// LCN is then passed to the neighbour's Peerage.
					foreach(Peer p in this.Peers) {
						if(p.Neighbor.ID == source) {
							v = p;
							break;
						}
					}

					if(v == null) {
						added = true;
						v = new Peer(current.Site);
						current.Site.Peers.Add(v);
						// source can equal current.Site.ID only when current belongs to another
						// site, since this.ID was rejected above. In that case the LogID overload
						// of System.site is called with a fresh store LogID.
						if(source != current.Site.ID) {
							v.Neighbor = this.System.site(source, true);
						} else {
							v.Neighbor = current.Site.System.site(source, ++this.System.Store.LogID, false);
						}
					}

					v.LCN = history.LCN;
					v.Last = history.Stamp;
					v.Valid = (history.Type & 2) != 0;
					v.Failure = (history.Type & 4) != 0;
					v.Conventional = (history.Type & 8) != 0;
					v.Active = (history.Type & 1) != 0;
					v.Neighbor.Peerage(v, history);

					if(added) {
						current.Site.PeerAdded?.Invoke(v,"New");
						current.Site.System.PeerAdded?.Invoke(v,"New");
					} else {
						v.Changed?.Invoke(v,"Changed");
					}
					return current;
				}

			case Verbs.PeerSystemControl:
			case Verbs.PeerSystemAlternate: {
					ushort source = (ushort)history.Source;
					if(source == this.ID) {
						return current;
					}

					Peer v = null;
					bool added = false;

					foreach(Peer p in this.Peers) {
						if(p.Neighbor.ID == source && p.Neighbor.System.ID == history.Target) {
							v = p;
							break;
						}
					}

					if(v == null) {
						added = true;
						v = new Peer(current.Site);
						current.Site.Peers.Add(v);
						// Target holds the neighbour's system ID, and Store.system is asked for
						// that system under the same protocol.
						System other = this.System.Store.system(this.System.Protocol, history.Target, true, 0u);
						v.Neighbor = other.site(source, true);
					}

					v.LCN = history.LCN;
					// Peerage runs before the flags below are updated, and the neighbour's channel
					// for the LCN is created if missing.
					v.Neighbor.Peerage(v, history);

					v.Last = history.Stamp;
					v.Active = (history.Type & 1) != 0;
					v.Valid = (history.Type & 2) != 0;
					v.Failure = (history.Type & 4) != 0;
					v.Conventional = (history.Type & 8) != 0;
					v.Neighbor.channel(history.LCN);

					if(added) {
						current.Site.PeerAdded?.Invoke(v,"New");
						current.Site.System.PeerAdded?.Invoke(v,"New");
					} else {
						v.Changed?.Invoke(v,"Changed");
					}
					return current;
				}

			case Verbs.PeerSlotControl: {
					ushort source = (ushort)history.Source;
					// This verb has no self check, and Target carries a slot. An exact slot match
					// among peers with this neighbour ID wins; otherwise the first slot-0 peer is
					// adopted and given the slot. With peers for ID 5 at slots 0 and 2, slot 2
					// picks the second peer, while slot 3 adopts the first and sets its slot to 3.
					byte slot = (byte)history.Target;
					Peer v = null;
					bool added = false;

					foreach(Peer p in this.Peers) {
						if(p.Neighbor.ID != source) {
							continue;
						}
						if(p.Slot == slot) {
							v = p;
							break;
						}
						if(p.Slot == 0 && v == null) {
							v = p;
						}
					}

					if(v != null) {
						if(v.Slot == 0) {
							v.Slot = slot;
						}
					} else {
						added = true;
						List<Site> sites = neighbors(source);
						v = new Peer(current.Site);
						v.Slot = slot;

						// When this site already links to a neighbour with that ID, or the ID is
						// the current site's own, a site with a fresh LogID is used. Otherwise
						// site(source, true) is used when the ID is not in Sites or enumSites
						// returns exactly one entry.
						if(source == current.Site.ID || sites.Count > 0) {
							v.Neighbor = this.System.site(source, ++this.System.Store.LogID, false);
						} else {
							sites = this.System.enumSites(source);
							if(!this.System.Sites.ContainsKey(source) || sites.Count == 1) {
								v.Neighbor = this.System.site(source, true);
							} else {
								v.Neighbor = this.System.site(source, ++this.System.Store.LogID, false);
							}
						}
						current.Site.Peers.Add(v);
					}

					v.LCN = history.LCN;
					v.Neighbor.Peerage(v, history);

					v.Last = history.Stamp;
					v.Active = (history.Type & 1) != 0;
					v.Valid = (history.Type & 2) != 0;
					v.Failure = (history.Type & 4) != 0;
					v.Conventional = (history.Type & 8) != 0;

					if(added) {
						current.Site.PeerAdded?.Invoke(v,"New");
						current.Site.System.PeerAdded?.Invoke(v,"New");
					} else {
						v.Changed?.Invoke(v,"Changed");
					}
					return current;
				}
			}

			return current;
		}

		/// <summary>
		/// Runs on the site a peer points to, applying what the peer record says about it.
		/// Alternate verbs only flag history.LCN as a control channel. Control verbs make that LCN
		/// this site's control channel, unless a followed Signal control shows the peer means
		/// another site.
		/// </summary>
		public void Peerage(Peer peer, History history) {
			unchecked {
				Channel v = null;
				Verbs y = history.Verb;

				switch(y) {
				case Verbs.Peer:
					return;
				case Verbs.PeerAlternate:
				case Verbs.PeerSystemAlternate:
					v = channel(history.LCN);
					if(v.Control) {
						return;
					}
					v.Control = true;
					v.Changed?.Invoke(v,"Alternate");
					return;
				case Verbs.PeerControl:
				case Verbs.PeerSlotControl:
				case Verbs.PeerSystemControl:
					break;
				default:
					return;
				}

				// If a VFO in the Signal role follows this site's control channel, a different LCN
				// means the peer cannot be this site, and the peer is rebound.
				if(Control?.Follow != null && Control.Follow.Role == Roles.Signal) {
					peer.Confirmed = Control.LCN == history.LCN;

					if(!peer.Confirmed) {
						if(this.System.Protocol == Protocols.APCOP25 || this.System.Protocol == Protocols.Motorola || this.System.Protocol == Protocols.MPT1327) {
							// Candidates are System.enumSites(history.LCN), minus this site and
							// the neighbors(history.LCN) result. A candidate matches when its
							// control channel has that LCN, or when it has a control-flagged
							// channel there. Candidates whose control channel is followed on
							// another LCN are skipped.
							List<Site> z = this.System.enumSites(history.LCN);
							foreach(Site x in neighbors(history.LCN)) {
								z.Remove(x);
							}
							z.Remove(this);

							foreach(Site u in z) {
								bool match = false;

								if(u.Control != null) {
									if(u.Control.LCN == history.LCN) {
										match = true;
									} else if(u.Control.Follow != null) {
										continue;
									}
								}

								if(!match && u.Channels.TryGetValue(history.LCN, out v) && v.Control) {
									match = true;
								}

								if(match) {
									peer.Neighbor = u;
									peer.Changed?.Invoke(peer,"Resolved");
									return;
								}
							}
						}

						// With no match, the peer gets a site from System.site given history.LCN
						// and a fresh LogID.
						peer.Neighbor = this.System.site(history.LCN,++this.System.Store.LogID,false);
						peer.Changed?.Invoke(peer,"New");
						return;
					}
				}

				// This is reached when no Signal-followed control exists or the LCN confirmed it.
				v = channel(history.LCN);

				if(!v.Control) {
					v.Control = true;
					v.Changed?.Invoke(v,"Changed");
				}

				if(Control != v) {
					Control = v;
					this.Changed?.Invoke(this,"Changed");
				}
			}
		}

		/// <summary>
		/// Collects the neighbour sites of this site's peers whose ID equals x, in any system, once
		/// per matching peer.
		/// </summary>
		List<Site> neighbors(ushort x) {
			Peer y;
			List<Site> z = new List<Site>();

			using(IEnumerator<Peer> v = this.Peers.GetEnumerator()) {
				while(v.MoveNext()) {
					y = v.Current;
					if(y.Neighbor.ID != x) {
						continue;
					}

					z.Add(y.Neighbor);
				}
			}

			return z;
		}

		/// <summary>
		/// Returns the frequency from the first band whose own Eval accepts the LCN. With no such
		/// band, including an empty band plan, hertz is 0 and the result is false.
		/// </summary>
		public bool Eval(ushort lcn, out long hertz) {
			using(IEnumerator<Band> x = this.Bandplans.GetEnumerator()) {
				while(x.MoveNext()) {
					if(x.Current.Eval(lcn,out hertz)) {
						return true;
					}
				}
			}

			hertz = 0;
			return false;
		}

		public bool Eval(ushort lcn, out long hertz, out byte slot) {
			Band w;

			using(IEnumerator<Band> x = this.Bandplans.GetEnumerator()) {
				while(x.MoveNext()) {
					w = x.Current;
					if(w.Eval(lcn,out hertz)) {
						slot = 0;
						if(w.Slots > 0) {
							// The slot is the LCN modulo the band's slot count: LCN 7 in a 2-slot
							// band gives slot 1. Bands with Slots 0 give slot 0.
							slot = (byte)(lcn%w.Slots);
						}
						return true;
					}
				}
			}

			slot = 0;
			hertz = 0;
			return false;
		}

		/// <summary>
		/// This is the inverse of Eval. It takes the first band with positive spacing whose Lo and
		/// Hi frequencies bracket hertz and where hertz lies a whole number of spacings above Base,
		/// then adds that count to Lo. With Base 851006250, Spacing 6250 and Lo 0, 851018750 is two
		/// spacings up and gives LCN 2.
		/// </summary>
		public bool Reverse(long hertz, out ushort lcn) {
			Band x;
			long n;
			long v, w;

			using(IEnumerator<Band> u = this.Bandplans.GetEnumerator()) {
				while(u.MoveNext()) {
					x = u.Current;
					v = 0;
					w = 0;

					if(x.Spacing <= 0) {
						continue;
					}

					x.Eval(x.Lo,out v);
					if(hertz < v) {
						continue;
					}

					x.Eval(x.Hi,out w);
					if(hertz > w) {
						continue;
					}

					n = hertz - x.Base;

					if(x.Spacing <= 0) {
						continue;
					}

					if(n%x.Spacing != 0L) {
						continue;
					}

					lcn = (ushort)(n/x.Spacing);
					lcn += x.Lo;
					return true;
				}
			}

			lcn = 0;
			return false;
		}

		/// <summary>
		/// An existing band with the same Lo and Hi is returned unchanged even if its base, spacing
		/// or slots differ. Otherwise the new band is added, and every unconfirmed channel in
		/// Lo..Hi takes its frequency, overwriting any earlier Hertz, before BandAdded and Changed
		/// fire with reason.
		/// </summary>
		public Band band(ushort lo, ushort hi, long baseF, int spacing, byte slot, string reason) {
			Band x, v;

			using(IEnumerator<Band> y = this.Bandplans.GetEnumerator()) {
				while(y.MoveNext()) {
					v = y.Current;
					if(v.Lo != lo) { continue; }
					if(v.Hi != hi) { continue; }
					return v;
				}
			}

			x = new Band(this,lo,hi,baseF,spacing,slot);
			Bandplans.Add(x);
			long j;
			using(IEnumerator<Channel> z = this.Channels.Values.GetEnumerator()) {
				while(z.MoveNext()) {
					Channel w = z.Current;
					if(w.LCN < lo) { continue; }
					if(w.LCN > hi) { continue; }
					if(w.Confirmed) { continue; }
					j = w.Hertz;
					if(!x.Eval(w.LCN,out j)) { continue; }
					w.Hertz = j;
				}
			}

			unchecked {
				this.BandAdded?.Invoke(x, reason);
			}
			this.fireChanged(reason);

			return x;
		}

		/// <summary>
		/// Channels not heard within the store's Hang interval are set inactive: with Hang at 5
		/// seconds, a channel stamped 6 seconds ago goes idle. No event is raised here.
		/// </summary>
		public void Expire() {
			global::System.DateTime x = global::System.DateTime.Now - this.System.Store.Hang;

			using(IEnumerator<Channel> y = this.Channels.Values.GetEnumerator()) {
				while(y.MoveNext()) {
					Channel z = y.Current;

					if(z.Last >= x) {
						continue;
					}

					if(z.Active) {
						z.Active = false;
					}
				}
			}
		}
		/// <summary>
		/// Logins covers login and logout, Emergencies covers both emergency verbs, and everything
		/// else maps to Nothing; Failsoft is not consulted.
		/// </summary>
		public Annunciators Announce(History recent) {
			Verbs x = recent.Verb;

			switch(x) {
			case Verbs.Login:
			case Verbs.Logout: return Logins;
			case Verbs.Emergency:
			case Verbs.EmergencyGroup: return Emergencies;
			}
			return Annunciators.Nothing;
		}

		public static int Compare(Site left, Site right) {
			// Both IDs are ushort, so the int subtraction cannot overflow: IDs 3 and 10 give -7.
			return left.ID - right.ID;
		}

		public static int CompareLabel(Site left, Site right) {
			// Each Compare variant breaks ties by ID, so sites with equal labels, colours, stamps
			// or hits still sort in a fixed order.
			int x = Basic.compareLabel(left,right);
			if(x == 0) {
				x = Compare(left,right);
			}
			return x;
		}

		public static int CompareColor(Site left, Site right) {
			int x = Basic.compareColor(left,right);
			if(x == 0) {
				x = Compare(left,right);
			}
			return x;
		}

		public static int CompareFirst(Site left, Site right) {
			int x = Basic.compareFirst(left,right);
			if(x == 0) {
				x = Compare(left,right);
			}
			return x;
		}

		public static int CompareLast(Site left, Site right) {
			int x = Basic.compareLast(left,right);
			if(x == 0) {
				x = Compare(left,right);
			}
			return x;
		}

		public static int CompareHits(Site left, Site right) {
			int x = Basic.compareHits(left,right);
			if(x == 0) {
				x = Compare(left,right);
			}
			return x;
		}

		public static int CompareChannels(Site left, Site right) {
			if(left.Channels.Count > right.Channels.Count) {
				return 1;
			}

			if(left.Channels.Count < right.Channels.Count) {
				return -1;
			}
			return Compare(left,right);
		}

		/// <summary>
		/// An LCN already present here merges into the existing channel. The duplicate is dropped
		/// from right and from its view, and any VFO following it switches to the surviving
		/// channel. An LCN not present moves over, is re-parented and is announced as Assigned
		/// without being re-registered in System.Channels.
		/// </summary>
		public void Merge(Site right) {
			base.Merge(right);

			unchecked {
				Channel[] y = right.Channels.Values.ToArray();
				Channel x;
				Channel v;
				for(int w = 0;w < y.Length;w++) {
					x = y[w];
					if(this.Channels.TryGetValue(x.LCN,out v)) {
						v.Merge(x);
						right.Channels.Remove(x.LCN, x);
						x.View.Remove(false);

						if(x.Follow != null) {
							x.Follow.Control(v);
							x.Follow.fireChanged("Control");
						}
					} else {
						x.Site = this;
						this.Channels[x.LCN] = x;
						right.Channels.Remove(x.LCN, x);
						this.ChannelAdded?.Invoke(x,"Assigned");
						this.System.ChannelAdded?.Invoke(x,"Assigned");
						v = x;
					}

					// Access is copied only while this site still holds 4096 and only for a
					// confirmed channel. If this site has 4096 and right has 300, the first
					// confirmed channel sets 300 and later ones skip.
					if(!v.Confirmed) {
						continue;
					}

					if(Access != 4096) {
						continue;
					}

					Access = right.Access;
				}
			}
		}

		/// <summary>
		/// Finds other sites sharing this ID. Motorola and APCOP25 search only this system's LogID
		/// index; other protocols search every zone of the system's Delegate and the Delegate
		/// itself.
		/// </summary>
		public List<Site> Duplicates {
			get {
				Site x;
				List<Site> results = new List<Site>();

				if(this.System.Protocol == Protocols.Motorola || this.System.Protocol == Protocols.APCOP25) {
					IEnumerator<Site> y = this.System.SitesByLogID.Values.GetEnumerator();
					while(y.MoveNext()) {
						x = y.Current;
						if(x.ID != this.ID) {
							continue;
						}

						if(x == this) {
							continue;
						}

						results.Add(x);
					}
				} else {
					List<global::Types.System> z = new List<global::Types.System>(this.System.Delegate.Zones);
					if(!z.Contains(this.System.Delegate)) {
						z.Add(this.System.Delegate);
					}

					foreach(System a in z) {
						IEnumerator<Site> y = a.SitesByLogID.Values.GetEnumerator();
						while(y.MoveNext()) {
							Site b = y.Current;
							if(b.ID != this.ID) {
								continue;
							}

							if(b == this) {
								continue;
							}

							results.Add(b);
						}
					}
				}
				return results;
			}
		}

		/// <summary>
		/// Reconciles Left with imported data in Right, writing the results into Left.
		/// </summary>
		public class Pair {
			public Site Left;
			public Site Right;
			/// <summary>
			/// x is kept unless it is empty or one of the placeholders, in which case y fills it. n
			/// is true only when both values are real and differ: x "North" and y "South" keep
			/// "North" with n true.
			/// </summary>
			static string merge(string x, string y, out bool n) {
				n = false;
				if(string.IsNullOrEmpty(y)) {
					return x;
				}

				if(string.IsNullOrEmpty(x)) {
					return y;
				}

				if(x == "None" || x == "-" || x == "Unknown" || x == "?") {
					return y;
				}

				n = x != y;
				return x;
			}

			public bool Differences() {
				bool n, x;
				Protocols v = this.Left.System.Protocol;
				Origins w = this.Right.System.Store.Origin;

				// An ignored site is left untouched and reports no differences.
				if(Left.Ignore) {
					return false;
				}

				Left.Label = merge(Left.Label,Right.Label,out n);
				x = n;

				// RRSOAP imports leave Tag alone and skip the hits and stamp merge below.
				if(w != Origins.RRSOAP) {
					Left.Tag = merge(Left.Tag,Right.Tag,out n);
					x |= n;
				}

				Left.Notes = merge(Left.Notes,Right.Notes,out n);
				x |= n;

				// A colour difference is reported, but Left keeps its own colour.
				if(Left.Color != Right.Color) {
					x = true;
				}

				if(v == Protocols.APCOP25) {
					// With no band plan yet, bands are inferred from one Right channel's
					// frequency: 851 to 870 MHz gives the 0..4095 band and 762 to 787.6 MHz gives
					// 4096..8191. A system ID whose upper 16 bits are 0xbee0 gets both bands.
					if(Right.Channels.Count > 0 && Left.Bandplans.Count == 0) {
						long z = Right.Channels.Values.First().Hertz;

						if((Left.System.ID & 0xffff0000u) == 0xbee00000u) {
							Left.band(0,4095,851006250L,6250,1,"Gleaned");
							Left.band(4096,8191,762006250L,6250,1,"Gleaned");
						} else if(z >= 851000000L && z < 870000000L) {
							Left.band(0,4095,851006250L,6250,1,"Gleaned");
						} else if(z >= 762000000L && z <= 787600000L) {
							Left.band(4096,8191,762006250L,6250,1,"Gleaned");
						}
					}
				} else if(v == Protocols.Motorola) {
					// Right's bands are copied only when Left has none; for MPT1327, Right's SID
					// is taken regardless.
					if(Left.Bandplans.Count == 0) {
						foreach(Band z in Right.Bandplans) {
							Left.band(z.Lo,z.Hi,z.Base,z.Spacing,z.Slots,"Minerals");
						}
					}
				} else if(v == Protocols.MPT1327) {
					Left.SID = Right.SID;
					if(Left.Bandplans.Count == 0) {
						foreach(Band z in Right.Bandplans) {
							Left.band(z.Lo,z.Hi,z.Base,z.Spacing,z.Slots,"Minerals");
						}
					}
				}

				// Where the protocol supports bands, channels are matched by frequency: the LCN
				// comes from Left's bands, else from Right's. A frequency neither maps is skipped
				// below 10 MHz and otherwise keeps its own LCN.
				bool unsupported = !Band.Supports(this.Left.System.Protocol);

				foreach(Channel c in Right.Channels.Values) {
					ushort lcn = 0;
					if(unsupported) {
						lcn = c.LCN;
					} else if(!Left.Reverse(c.Hertz,out lcn) && !Right.Reverse(c.Hertz,out lcn)) {
						if(c.Hertz < 10000000L) {
							continue;
						}
						lcn = c.LCN;
					}

					Channel.Pair pair = new Channel.Pair();
					pair.Right = c;
					bool created = !Left.Channels.ContainsKey(lcn);
					pair.Left = Left.channel(lcn);
					// A newly created channel gets MinValue stamps and zero hits before
					// Channel.Pair merges Right's values in.
					if(created) {
						pair.Left.First = pair.Left.Last = global::System.DateTime.MinValue;
						pair.Left.Hits = 0;
					}

					pair.Differences();
					pair.Left.fireChanged("Modified");
				}

				if(w != Origins.RRSOAP) {
					// With the default origin hits are added; other origins keep the larger count.
					// First takes Right's value when Left has none or Right's is earlier, and Last
					// takes the later value, which also updates the system.
					if(w == default(Origins)) {
						Left.Hits += Right.Hits;
					} else if(Right.Hits > Left.Hits) {
						Left.Hits = Right.Hits;
					}

					if(Left.First == global::System.DateTime.MinValue || (Right.First != global::System.DateTime.MinValue && Right.First < Left.First)) {
						Left.First = Right.First;
					}

					if(Right.Last > Left.Last) {
						Left.Last = Right.Last;
					}
				}
				return x;
			}
		}
	}
}
