using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Extensions;

namespace Types {
	/// <summary>
	/// A trunked system: its sites (by ID and by LogID), channels (by LogID), groups and users.
	/// Groups and users live on the Delegate, which is the system itself unless it is a zone of
	/// another system.
	/// </summary>
	public class System : Basic {
		public global::System.Action<System,string> Changed;
		public global::System.Action<System,string> Removed;
		public global::System.Action<Site,string> SiteAdded;
		public global::System.Action<Group,string> GroupAdded;
		public global::System.Action<User,string> UserAdded;
		public global::System.Action<Channel,string> ChannelAdded;
		public global::System.Action<Peer,string> PeerAdded;
		public global::System.Action<Patch,string> PatchAdded;

		public Store Store { get; private set; }
		public Protocols Protocol { get; set; }
		public uint ID { get; set; }
		public uint LogID { get; set; }
		public int SID { get; set; }
		public bool Placebo { get; set; }
		public string Fleet { get; set; } = string.Empty;
		public Primary Primary { get; set; }

		private System _delegate;
		/// <summary>
		/// Never null: a system that is no zone is its own delegate. Setting it moves the system
		/// from the old delegate's Zones to the new one's.
		/// </summary>
		public System Delegate {
			get { return _delegate; }
			set {
				if(value == null) {
					value = this;
				}
				if(_delegate == value) {
					return;
				}
				if(_delegate != null && _delegate != this) {
					_delegate.Zones.Remove(this);
				}
				_delegate = value;
				if(value != this && !value.Zones.Contains(this)) {
					value.Zones.Add(this);
				}
			}
		}
		public SynchronizedCollection<System> Zones { get; private set; } = new SynchronizedCollection<System>();

		public ConcurrentDictionary<ushort,Site> Sites { get; private set; } = new ConcurrentDictionary<ushort, Site>();
		public ConcurrentDictionary<uint,Site> SitesByLogID { get; private set; } = new ConcurrentDictionary<uint, Site>();
		public ConcurrentDictionary<uint,Channel> Channels { get; private set; } = new ConcurrentDictionary<uint, Channel>();
		public ConcurrentDictionary<uint,Group> Groups { get; private set; } = new ConcurrentDictionary<uint, Group>();
		public ConcurrentDictionary<uint,User> Users { get; private set; } = new ConcurrentDictionary<uint, User>();
		public ConcurrentDictionary<string,Property> Persist { get; private set; } = new ConcurrentDictionary<string, Property>();

		/// <summary>
		/// The settings that groups and users heard for the first time start from.
		/// </summary>
		public Group protoGroup { get; private set; }
		public User protoUser { get; private set; }

		public UI.Frame Frame { get; } = new UI.Frame();
		public UI.Info Info { get; } = new UI.Info();
		public UI.Grid uiSites { get; private set; } = new UI.Grid("Sites");
		public UI.Grid uiUsers { get; private set; } = new UI.Grid("Users");
		public UI.Grid uiGroups { get; private set; } = new UI.Grid("Groups");
		public UI.Grid uiChannels { get; private set; } = new UI.Grid("Channels");
		public UI.Grid uiPatches { get; private set; } = new UI.Grid("Patches");
		public UI.Grid uiPeers { get; private set; } = new UI.Grid("Peers");

		/// <summary>
		/// The store may be null (a detached system); sites, groups and users then get no history.
		/// </summary>
		public System(Store store, uint logid) {
			Store = store;
			LogID = logid;
			Delegate = this;
			protoGroup = new Group(this);
			protoUser = new User(this);
			Frame.Wide = 640;
			Frame.High = 480;
		}

		/// <summary>
		/// Copies the settings, sites, groups and users of copy. The caller sets the ID.
		/// </summary>
		public System(Store store, System copy) : this(store, 0u) {
			Protocol = copy.Protocol;
			Label = copy.Label;
			Notes = copy.Notes;
			Tag = copy.Tag;
			Color = copy.Color;
			Fleet = copy.Fleet;
			SID = copy.SID;
			protoGroup = new Group(0, copy.protoGroup) { System = this };
			protoUser = new User(0, copy.protoUser) { System = this };
			foreach(Site y in copy.SitesByLogID.Values) {
				Site x = new Site(this, y) { ID = y.ID, LogID = ++store.LogID };
				SitesByLogID[x.LogID] = x;
				Sites.TryAdd(x.ID, x);
			}
			foreach(Group y in copy.Groups.Values) {
				CopyGroup(y.ID, y);
			}
			foreach(User y in copy.Users.Values) {
				CopyUser(y.ID, y);
			}
		}

		public void fireChanged(string reason) {
			Changed?.Invoke(this, reason);
		}

		/// <summary>
		/// With add false an unknown ID gives null.
		/// </summary>
		public Site site(ushort id, bool add) {
			Site x;
			if(Sites.TryGetValue(id, out x) || !add) {
				return x;
			}
			return site(id, ++Store.LogID, true);
		}

		/// <summary>
		/// A known logid returns that site. Otherwise a new site is made under logid; with add it
		/// also becomes the site for its ID, without add it stands beside the one that has it.
		/// </summary>
		public Site site(ushort id, uint logid, bool add) {
			Site x;
			if(SitesByLogID.TryGetValue(logid, out x)) {
				return x;
			}
			x = new Site(this) { ID = id, LogID = logid };
			SitesByLogID[logid] = x;
			if(add) {
				Sites[id] = x;
			}
			SiteAdded?.Invoke(x, "New");
			return x;
		}

		public List<Site> enumSites(ushort id) {
			return SitesByLogID.Values.Where(x => x.ID == id).ToList();
		}

		/// <summary>
		/// Channels of any site of this system at that LCN and frequency.
		/// </summary>
		public List<Channel> GetCompatible(ushort lcn, long hertz) {
			List<Channel> result = new List<Channel>();
			foreach(Site x in SitesByLogID.Values) {
				Channel y;
				if(x.Channels.TryGetValue(lcn, out y) && y.Hertz == hertz) {
					result.Add(y);
				}
			}
			return result;
		}

		public Group group(uint id, bool add) {
			Group x;
			if(Groups.TryGetValue(id, out x) || !add) {
				return x;
			}
			x = new Group(this) { ID = id };
			Groups[id] = x;
			GroupAdded?.Invoke(x, "New");
			return x;
		}

		public User user(uint id, bool add) {
			User x;
			if(Users.TryGetValue(id, out x) || !add) {
				return x;
			}
			x = new User(this) { ID = id };
			Users[id] = x;
			UserAdded?.Invoke(x, "New");
			return x;
		}

		public Group NewGroup(uint id) {
			return CopyGroup(id, protoGroup);
		}

		public User NewUser(uint id) {
			return CopyUser(id, protoUser);
		}

		public Group CopyGroup(uint id, Group copy) {
			Group x = new Group(id, copy) { System = this };
			Groups[id] = x;
			GroupAdded?.Invoke(x, "New");
			return x;
		}

		public User CopyUser(uint id, User copy) {
			User x = new User(id, copy) { System = this };
			Users[id] = x;
			UserAdded?.Invoke(x, "New");
			return x;
		}

		/// <summary>
		/// Finds the group on the delegate, or makes it there from the delegate's prototype.
		/// </summary>
		public Group groupByPrototype(uint id) {
			Group x;
			if(Delegate.Groups.TryGetValue(id, out x)) {
				return x;
			}
			return Delegate.NewGroup(id);
		}

		public User userByPrototype(uint id) {
			User x;
			if(Delegate.Users.TryGetValue(id, out x)) {
				return x;
			}
			return Delegate.NewUser(id);
		}

		/// <summary>
		/// Routes a decoded event: patch verbs go to the patching group, channel, control, band
		/// and peer verbs to the VFO's site, and the rest to the history. Returns the channel the
		/// VFO should control next.
		/// </summary>
		public Channel Dispatch(VFO vfo, History history) {
			Channel current = vfo.Current;
			switch(history.Verb) {
			case Verbs.Adds:
			case Verbs.Drops:
			case Verbs.DropsAll:
				groupByPrototype(history.Source).Dispatch(vfo, history);
				return current;
			case Verbs.GrantGroup:
			case Verbs.GrantUser:
			case Verbs.ContinueGroup:
			case Verbs.ContinueUser:
			case Verbs.GrantPatch:
			case Verbs.ContinuePatch:
			case Verbs.Upload:
			case Verbs.Download:
			case Verbs.Release:
			case Verbs.BSI:
			case Verbs.BSICallsign:
			case Verbs.BSIAddress:
			case Verbs.SiteAlternate:
			case Verbs.Tone:
			case Verbs.Control:
			case Verbs.SiteControl:
			case Verbs.SystemControl:
			case Verbs.SiteSystemControl:
			case Verbs.Bandplan:
			case Verbs.Peer:
			case Verbs.PeerControl:
			case Verbs.PeerAlternate:
			case Verbs.PeerSystemControl:
			case Verbs.PeerSystemAlternate:
			case Verbs.PeerSlotControl:
				return current.Site.Dispatch(vfo, current, history);
			default:
				Store.Past.WriteAsync(vfo, history);
				return current;
			}
		}

		/// <summary>
		/// Makes zone, and the zones it holds, zones of this system.
		/// </summary>
		public void Delegation(System zone) {
			if(zone == this) {
				return;
			}
			foreach(System x in zone.Zones.ToList()) {
				x.Delegate = this;
			}
			zone.Delegate = this;
			fireChanged("Delegated");
		}

		/// <summary>
		/// Moves the sites, channels, groups, users and zones of source into this system, then
		/// removes source from the store. Groups and users this system already has are merged.
		/// </summary>
		public void Consolidate(System source) {
			if(source == this) {
				return;
			}
			foreach(Site x in source.SitesByLogID.Values) {
				x.System = this;
				SitesByLogID[x.LogID] = x;
				Sites.TryAdd(x.ID, x);
				foreach(Channel y in x.Channels.Values) {
					Channels[y.LogID] = y;
				}
				SiteAdded?.Invoke(x, "Consolidated");
			}
			foreach(Group x in source.Groups.Values) {
				Group y;
				if(Groups.TryGetValue(x.ID, out y)) {
					y.Merge(x);
				} else {
					x.System = this;
					Groups[x.ID] = x;
					GroupAdded?.Invoke(x, "Consolidated");
				}
			}
			foreach(User x in source.Users.Values) {
				User y;
				if(Users.TryGetValue(x.ID, out y)) {
					y.Merge(x);
				} else {
					x.System = this;
					Users[x.ID] = x;
					UserAdded?.Invoke(x, "Consolidated");
				}
			}
			foreach(System x in source.Zones.ToList()) {
				x.Delegate = this;
			}
			source.Sites.Clear();
			source.SitesByLogID.Clear();
			source.Channels.Clear();
			source.Groups.Clear();
			source.Users.Clear();
			source.Remove("Consolidated");
			fireChanged("Consolidated");
		}

		/// <summary>
		/// Removes the system, its sites, groups and users from the store. Its zones become
		/// their own delegates.
		/// </summary>
		public void Remove(string reason) {
			Deleted = true;
			Removed?.Invoke(this, reason);
			foreach(Site x in SitesByLogID.Values.ToList()) {
				x.Remove(reason);
			}
			foreach(Group x in Groups.Values.ToList()) {
				x.Remove(reason);
			}
			foreach(User x in Users.Values.ToList()) {
				x.Remove(reason);
			}
			foreach(System x in Zones.ToList()) {
				x.Delegate = x;
			}
			Delegate = this;
			Primary?.Close();
			ConcurrentDictionary<uint,System> networks;
			if(Store != null && Store.Systems.TryGetValue(Protocol, out networks)) {
				networks.Remove(ID, this);
			}
		}

		/// <summary>
		/// Drops the contents but keeps the system in the store.
		/// </summary>
		public void Clear() {
			foreach(Site x in SitesByLogID.Values) {
				x.Clear();
			}
			foreach(Group x in Groups.Values) {
				x.Clear();
			}
			foreach(User x in Users.Values) {
				x.Clear();
			}
			Sites.Clear();
			SitesByLogID.Clear();
			Channels.Clear();
			Groups.Clear();
			Users.Clear();
			Primary?.Close();
		}

		public static int Compare(System left, System right) {
			if(left.ID > right.ID) {
				return 1;
			}
			if(left.ID < right.ID) {
				return -1;
			}
			return 0;
		}

		static int then(int x, System left, System right) {
			return x == 0 ? Compare(left, right) : x;
		}

		public static int CompareLabel(System left, System right) {
			return then(Basic.compareLabel(left, right), left, right);
		}

		public static int CompareColor(System left, System right) {
			return then(Basic.compareColor(left, right), left, right);
		}

		public static int CompareFirst(System left, System right) {
			return then(Basic.compareFirst(left, right), left, right);
		}

		public static int CompareLast(System left, System right) {
			return then(Basic.compareLast(left, right), left, right);
		}

		public static int CompareHits(System left, System right) {
			return then(Basic.compareHits(left, right), left, right);
		}

		public static int CompareGroups(System left, System right) {
			return then(left.Groups.Count.CompareTo(right.Groups.Count), left, right);
		}

		public static int CompareUsers(System left, System right) {
			return then(left.Users.Count.CompareTo(right.Users.Count), left, right);
		}

		public static int CompareSites(System left, System right) {
			return then(left.Sites.Count.CompareTo(right.Sites.Count), left, right);
		}

		public class Pair {
			public System Left;
			public System Right;

			/// <summary>
			/// Same rule as Site.Pair: Left keeps its text unless it is empty, and a difference
			/// is reported when both are set and differ. Left takes SID and Fleet where it has none.
			/// </summary>
			static string merge(string x, string y, out bool n) {
				n = false;
				if(string.IsNullOrEmpty(y)) {
					return x;
				}
				if(string.IsNullOrEmpty(x)) {
					return y;
				}
				n = x != y;
				return x;
			}

			public bool Differences() {
				bool n, x;
				if(Left.Ignore) {
					return false;
				}
				Left.Label = merge(Left.Label, Right.Label, out n);
				x = n;
				Left.Notes = merge(Left.Notes, Right.Notes, out n);
				x |= n;
				Left.Fleet = merge(Left.Fleet, Right.Fleet, out n);
				x |= n;
				if(Left.SID == 0) {
					Left.SID = Right.SID;
				}
				if(Left.Color != Right.Color) {
					x = true;
				}
				return x;
			}
		}
	}
}
