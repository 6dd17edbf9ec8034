/*
 * Models an addressable entry with an ID, use text, rank, flags and four annunciator settings,
 * built on Basic. The constructor builds a View over the system store's past data only when a
 * store exists, and setting Last pushes the time up to the owning System. Announce picks the
 * annunciator setting for a history entry by its verb, and recent tells whether an entry differs
 * from the stored one. The compare helpers order by one field and fall back to ID, and Merge folds
 * another address into this one.
 */
namespace Types
{
	public class Address : Basic
	{
		private uint id;

		public uint ID
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		private string use = string.Empty;

		public string Use
		{
			get
			{
				return this.use;
			}
			set
			{
				this.use = value;
			}
		}

		private short rank = (short)50;

		public short Rank
		{
			get
			{
				return this.rank;
			}
			set
			{
				// Clamps the rank to 1..32766, so 0 or any negative value becomes 1, 32767 becomes
				// 32766, and 50 stays 50.
				value = MaxOf((short)1, value);
				this.rank = MinOf(value, (short)32766);
			}
		}

		private bool lockout;

		public bool Lockout
		{
			get
			{
				return this.lockout;
			}
			set
			{
				this.lockout = value;
			}
		}

		private bool hide;

		public bool Hide
		{
			get
			{
				return this.hide;
			}
			set
			{
				this.hide = value;
			}
		}

		private bool hold;

		public bool Hold
		{
			get
			{
				return this.hold;
			}
			set
			{
				this.hold = value;
			}
		}

		private bool record;

		public bool Record
		{
			get
			{
				return this.record;
			}
			set
			{
				this.record = value;
			}
		}

		public override global::System.DateTime Last
		{
			get
			{
				return base.Last;
			}
			set
			{
				base.Last = value;
				// The system's time changes only when a system is attached and the value is not
				// DateTime.MinValue, so setting MinValue changes this address alone.
				if (this.System != null && value != global::System.DateTime.MinValue)
				{
					this.System.Last = value;
				}
			}
		}

		private Annunciators calls;
		private Annunciators joins;
		private Annunciators emergencies;
		private Annunciators denials;

		public Annunciators Calls
		{
			get
			{
				return this.calls;
			}
			set
			{
				this.calls = value;
			}
		}

		public Annunciators Joins
		{
			get
			{
				return this.joins;
			}
			set
			{
				this.joins = value;
			}
		}

		public Annunciators Emergencies
		{
			get
			{
				return this.emergencies;
			}
			set
			{
				this.emergencies = value;
			}
		}

		public Annunciators Denials
		{
			get
			{
				return this.denials;
			}
			set
			{
				this.denials = value;
			}
		}
		private System system;

		public Types.System System
		{
			get
			{
				return this.system;
			}
			set
			{
				this.system = value;
			}
		}
		private History recentHistory;

		protected Types.History Recent
		{
			get
			{
				return this.recentHistory;
			}
			set
			{
				this.recentHistory = value;
			}
		}
		private View view;

		public View View
		{
			get
			{
				return this.view;
			}
			protected set
			{
				this.view = value;
			}
		}
		private Span span;

		public Span Span
		{
			get
			{
				return this.span;
			}
			protected set
			{
				this.span = value;
			}
		}

		/// <summary>
		/// SynchronizedCollection locks on each operation, so channels can be added and read from
		/// several threads.
		/// </summary>
		private global::System.Collections.Generic.SynchronizedCollection<Types.Channel> channels = new global::System.Collections.Generic.SynchronizedCollection<Types.Channel>();
		private UI.Grid historyGrid;
		public UI.Grid uiHistory
		{
			get
			{
				return this.historyGrid;
			}
			private set
			{
				this.historyGrid = value;
			}
		}

		protected Address(System system)
		{
			this.System = system;
			// Span and View are created only when a system with a store is given; otherwise both
			// stay null.
			if (system != null && system.Store != null)
			{
				this.Span = new Span();
				this.View = new View(this, this.System.Store.Past, this.Span);
			}
			// Each address gets its own history grid, which starts with the grid's default sort
			// settings.
			this.uiHistory = new UI.Grid(Module.cg<string>(4018137890u));
			this.Recent = default(Types.History);
		}

		public global::System.Collections.Generic.SynchronizedCollection<Channel> Channels
		{
			get
			{
				return this.channels;
			}
			private set
			{
				this.channels = value;
			}
		}

		/// <summary>
		/// Call-related verbs map to Calls, join changes to Joins, Emergency and Ends to
		/// Emergencies, and ignores and negative replies to Denials. Any other verb yields
		/// Annunciators.Nothing.
		/// </summary>
		public virtual Annunciators Announce(History history)
		{
			Verbs verbs = history.Verb;
			switch (verbs)
			{
				case Verbs.Calls:
				case Verbs.Hears:
				case Verbs.Conferences:
				case Verbs.ConferenceStarts:
				case Verbs.ConferenceEnds:
				case Verbs.GrantGroup:
				case Verbs.GrantUser:
				case Verbs.ContinueGroup:
				case Verbs.ContinueUser:
					return this.Calls;
				case Verbs.Joins:
				case Verbs.Unjoins:
					return this.Joins;
				case Verbs.Emergency:
				case Verbs.Ends:
					return this.Emergencies;
				case Verbs.IgnoreGroup:
				case Verbs.IgnoreUser:
				case Verbs.NegativeReply:
					return this.Denials;
				default:
					return Annunciators.Nothing;
			}
		}

		/// <summary>
		/// Orders by ID alone. The other compare helpers fall back to this, so two addresses tie
		/// only when their IDs are equal.
		/// </summary>
		public static int Compare(Address left, Address right)
		{
			if (left.ID > right.ID)
			{
				return 1;
			}
			if (left.ID < right.ID)
			{
				return -1;
			}
			return 0;
		}

		protected static int compareLabel(Address left, Address right)
		{
			int num = Basic.compareLabel(left, right);
			if (num == 0)
			{
				num = Compare(left, right);
			}
			return num;
		}

		protected static int compareTag(Address left, Address right)
		{
			int num = CompareText(left.Tag, right.Tag);
			if (num == 0)
			{
				num = Compare(left, right);
			}
			return num;
		}

		protected static int compareUse(Address left, Address right)
		{
			int num = CompareText(left.Use, right.Use);
			if (num == 0)
			{
				num = Compare(left, right);
			}
			return num;
		}

		/// <summary>
		/// A higher Rank sorts after a lower one: ranks 10 and 20 give -1 whatever the IDs, and
		/// equal ranks defer to ID.
		/// </summary>
		protected static int compareRank(Address left, Address right)
		{
			if (left.Rank > right.Rank)
			{
				return 1;
			}
			if (left.Rank < right.Rank)
			{
				return -1;
			}
			return Compare(left, right);
		}

		protected static int compareColor(Address left, Address right)
		{
			int num = Basic.compareColor(left, right);
			if (num == 0)
			{
				num = Compare(left, right);
			}
			return num;
		}

		protected static int compareFirst(Address left, Address right)
		{
			int num = Basic.compareFirst(left, right);
			if (num == 0)
			{
				num = Compare(left, right);
			}
			return num;
		}

		protected static int compareLast(Address left, Address right)
		{
			int num = Basic.compareLast(left, right);
			if (num == 0)
			{
				num = Compare(left, right);
			}
			return num;
		}

		protected static int compareHits(Address left, Address right)
		{
			int num = Basic.compareHits(left, right);
			if (num == 0)
			{
				num = Compare(left, right);
			}
			return num;
		}

		/// <summary>
		/// Lockout, Hide and Mask combine by OR, so a set flag is never cleared. Annunciators, Tag
		/// and Use are copied from right only where this address holds Nothing or a blank string.
		/// </summary>
		public void Merge(Address right)
		{
			base.Merge(right);
			this.Lockout |= right.Lockout;
			Mask |= right.Mask;
			Service = right.Voice;
			Service = right.Service;
			if (this.Joins == Annunciators.Nothing)
			{
				this.Joins = right.Joins;
			}
			if (this.Calls == Annunciators.Nothing)
			{
				this.Calls = right.Calls;
			}
			if (this.Emergencies == Annunciators.Nothing)
			{
				this.Emergencies = right.Emergencies;
			}
			if (this.Denials == Annunciators.Nothing)
			{
				this.Denials = right.Denials;
			}
			if (IsBlank(this.Tag))
			{
				this.Tag = right.Tag;
			}
			if (IsBlank(this.Use))
			{
				this.Use = right.Use;
			}
			this.Hide |= right.Hide;
		}

		/// <summary>
		/// Returns false only when the new entry lies within span of the stored Recent entry and
		/// matches it on verb, type, source, target and LCN. For example, a stamp 3 seconds later
		/// with a 5-second span and identical fields is reported as not new, while a gap of exactly
		/// the span still counts as within it.
		/// </summary>
		public bool recent(Types.History recent, global::System.TimeSpan span)
		{
			if (recent.Stamp - this.Recent.Stamp > span)
			{
				return true;
			}
			return !(this.Recent.Verb == recent.Verb)
				|| this.Recent.Type != recent.Type
				|| this.Recent.Source != recent.Source
				|| this.Recent.Target != recent.Target
				|| !(this.Recent.LCN == recent.LCN);
		}

		internal static short MaxOf(short x, short y)
		{
			return global::System.Math.Max(x, y);
		}

		internal static short MinOf(short x, short y)
		{
			return global::System.Math.Min(x, y);
		}

		/// <summary>
		/// string.CompareTo is culture-sensitive, so ordering by tag or use follows the current
		/// culture.
		/// </summary>
		internal static int CompareText(string x, string y)
		{
			return x.CompareTo(y);
		}

		internal static bool IsBlank(string text)
		{
			return string.IsNullOrEmpty(text);
		}
	}
}
