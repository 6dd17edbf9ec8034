/*
 * Wraps a Types.Band as an editable row whose Lo, Hi, Base and Spacing are shown and parsed as
 * text through an IFormat chosen from the site's protocol and store. Bind's change and removal
 * events are relayed as PropertyChanged and as this object's Changed and Removed callbacks until
 * Dissolve detaches them.
 */
using System;
using System.ComponentModel;
using DevAge.Text.FixedLength;
using ContentAlignment = DevAge.Drawing.ContentAlignment;


namespace Format {
	public class Band :
	INotifyPropertyChanged {
		public Action<Band, string> Changed;
		public Action<Band, string> Removed;

		IFormat Format { get; set; }
		public event PropertyChangedEventHandler PropertyChanged;

		[Browsable(false)]
		public Types.Band Bind { get; private set; }

		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(64)]
		public string Lo {
			get => Format.LCN(Bind.Lo);
			set {
				// Text that cannot be parsed is ignored and Bind.Lo keeps its value; Hi, Base and
				// Spacing follow the same rule.
				if (Format.LCN(value, out ushort x))
					Bind.Lo = x;
			}
		}
		[Width(64)]
		[Alignment(ContentAlignment.MiddleCenter)]
		public string Hi {
			get => Format.LCN(Bind.Hi);
			set {
				if (Format.LCN(value, out ushort x))
					Bind.Hi = x;
			}
		}

		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(96)]
		public string Base {
			get => Format.Hertz(Bind.Base);
			set {
				long x = Bind.Base;
				if (Format.Hertz(value, out x))
					Bind.Base = x;
			}
		}

		[Width(96)]
		[Alignment(ContentAlignment.MiddleCenter)]
		public string Spacing {
			get => Format.BW(Bind.Spacing);
			set {
				int x = 0;
				if (Format.BW(value, out x))
					Bind.Spacing = x;
			}
		}

		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(48)]
		public byte Slots {
			get => Bind.Slots;
			set => Bind.Slots = value;
		}

		public Band(Types.Band bind, Types.Site site) {
			Bind = bind;
			Bind.Changed += OnChanged;
			Bind.Removed += OnRemoved;
			Format = Factory.Format(site.System.Protocol, site.System.Store);
		}

		void OnChanged(Types.Band b, string p) {
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(p));
			Changed?.Invoke(this, p);
		}

		void OnRemoved(Types.Band b, string p) {
			// When no Removed handler is attached, the row detaches itself; otherwise detaching is
			// left to that handler.
			if (Removed != null)
				Removed(this, p);
			else
				Dissolve();
		}

		public void Dissolve() {
			// Repeated calls return here because Bind is cleared at the end; the handlers are
			// removed before Bind is nulled because unsubscribing needs it.
			if (Bind == null)
				return;
			Bind.Changed -= OnChanged;
			Changed = null;
			Bind.Removed -= OnRemoved;
			Removed = null;
			Bind = null;
		}

		/// <summary>
		/// Every column gets the theme's data colors, and the result is always true.
		/// </summary>
		public bool GetColors(string column, out int fore, out int back) {
			fore = Bind.Site.System.Store.Theme.DataFore;
			back = Bind.Site.System.Store.Theme.DataBack;
			return true;
		}

		public static Comparison<Types.Band> Choose(string column) {
			if (column == "Base") return new Comparison<Types.Band>(Types.Band.CompareBase);
			if (column == "Spacing") return new Comparison<Types.Band>(Types.Band.CompareSpacing);
			if (column == "Lo") return new Comparison<Types.Band>(Types.Band.CompareLo);
			if (column == "Hi") return new Comparison<Types.Band>(Types.Band.CompareHi);
			if (column == "Slots") return new Comparison<Types.Band>(Types.Band.CompareSlots);
			// Unknown column names sort by Lo, the same as "Lo".
			return new Comparison<Types.Band>(Types.Band.CompareLo);
		}
	}
}
