using Extensions;

namespace Format {
	public class Group {
		private Types.Group bound;
		private bool showGrid;
		private IFormat format;
		private Grid history;
		private bool updating;
		/// <summary>The group.</summary>
		[global::System.ComponentModel.Browsable(false)]
		public Types.Group Bind {
			get {
				return bound;
			}
			set {
				bound = value;
			}
		}
		/// <summary>A flag telling if to try to display the group.</summary>
		protected bool Grid {
			get {
				return showGrid;
			}
			set {
				showGrid = value;
			}
		}
		/// <summary>The format class.</summary>
		protected IFormat Format {
			get {
				return format;
			}
			set {
				format = value;
			}
		}
		/// <summary>An UI.Grid with the history bound to this group object.</summary>
		[global::System.ComponentModel.Browsable(false)]
		public Grid uiHistory {
			get {
				return history;
			}
			private set {
				history = value;
			}
		}
		/// <summary>Constructs a group and binds to a group.</summary>
		/// <param name="inBind" type="Types.Group">the group.</param>
		/// <param name="inGrid" type="bool">a flag telling if to try to display the group.</param>
		/// <param name="recursive" type="bool">create recursive labels and history for all subgroups.</param>
		public Group(Types.Group inBind, bool inGrid, bool recursive) {
			Bind = inBind;
			this.Grid = inGrid;
			// The formatter follows the protocol of the group's system, so parsing and display of
			// IDs match that protocol.
			this.Format = Factory.Format(inBind.System.Protocol, inBind.System.Store);
			uiHistory = new GridHistory(Bind.uiHistory);
		}
		/// <summary>Releases all resources used by this object.</summary>
		public virtual void Dissolve() {
			// Later calls that read Bind or Format fail once these references are cleared.
			Bind = null;
			this.Format = null;
		}
		/// <summary>Gets the appropiate foreground color for the side.</summary>
		/// <param name="column" type="string">the column.</param>
		/// <param name="fore" type="int">the foreground color.</param>
		/// <param name="back" type="int">the background color.</param>
		/// <returns type="bool">true if color is defined.</returns>
		public bool GetColors(string column, out int fore, out int back) {
			// Theme colours are the defaults; both outputs are always assigned, so the method
			// always reports true.
			fore = Bind.System.Store.Theme.DataFore;
			back = Bind.System.Store.Theme.DataBack;
			if (column == Module.bb<string>(3153844116u)) {
				// This column takes the parent's colour; a top-level group falls back to the theme
				// foreground.
				if (Bind.Super != null) fore = Bind.Super.Color;
				else                    fore = Bind.System.Store.Theme.DataFore;
			} else {
				fore = Bind.Color;
			}
			// A foreground equal to the background would make text invisible, so the theme
			// foreground is used instead.
			if (fore == back) fore = Bind.System.Store.Theme.DataFore;
			return true;
		}
		/// <summary>Choose a group comparison.</summary>
		/// <param name="column" type="string">the column to sort by.</param>
		/// <returns type="Comparison<Types.Group>">the delegate.</returns>
		public static global::System.Comparison<Types.Group> Choose(string column) {
			// Only exact string matches select a comparison; any other column, including null,
			// sorts with the default Compare.
			if (column == Module.bd<string>(4179574500u)) return new global::System.Comparison<Types.Group>(Types.Group.CompareUse);
			if (column == Module.bb<string>(2889846143u)) return new global::System.Comparison<Types.Group>(Types.Group.CompareTag);
			if (column == Module.bc<string>(2877543198u)) return new global::System.Comparison<Types.Group>(Types.Group.CompareFirst);
			if (column == Module.be<string>(3057545115u)) return new global::System.Comparison<Types.Group>(Types.Group.CompareHits);
			if (column == Module.bd<string>(3991895299u)) return new global::System.Comparison<Types.Group>(Types.Group.CompareLast);
			if (column == Module.bf<string>(4214011887u)) return new global::System.Comparison<Types.Group>(Types.Group.CompareColor);
			if (column == Module.bf<string>(2638477446u)) return new global::System.Comparison<Types.Group>(Types.Group.CompareLabel);
			if (column == Module.be<string>(4113619804u)) return new global::System.Comparison<Types.Group>(Types.Group.CompareRank);
			if (column == Module.bd<string>(3636998469u)) return new global::System.Comparison<Types.Group>(Types.Group.CompareSuper);
			return new global::System.Comparison<Types.Group>(Types.Group.Compare);
		}
		/// <summary>Changes the ID that this Group is mapped to.</summary>
		/// <param name="inValue" type="string">the new ID.</param>
		protected void setID(string inValue) {
			uint tmp = 0;
			Types.Group bind;
			// While updating is set, ID edits are ignored.
			if (updating) return;
			// Text the formatter cannot parse as a group ID leaves the group unchanged.
			if (!this.Format.Group(inValue, out tmp)) return;
			// Setting the same ID again does nothing, so no change event fires.
			if (Bind.ID == tmp) return;
			// When the new ID is already used, this group merges into the existing one: listeners
			// are told of the target, this group removes itself, and this view rebinds to the
			// target.
			if (Bind.System.Groups.Keys.Contains(tmp)) {
				bind = Bind.System.Groups[tmp];
				Bind.Changed.Invoke(bind, Module.bf<string>(2544935326u));
				Bind.Remove(Module.bc<string>(619445488u));
				Bind = bind;
			} else {
				// The map entry under the old ID is removed before the ID changes, so the group is
				// never reachable under two keys.
				Bind.System.Groups.Remove(Bind.ID, Bind);
				Bind.ID = tmp;
				// The group is stored again under its new ID before listeners are told of the
				// change.
				Bind.System.Groups[Bind.ID] = Bind;
				Bind.fireChanged(Module.be<string>(2547469536u));
			}
		}
	}
}
