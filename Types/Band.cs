/*
 * Describes a channel-number range mapped to frequencies for a site, with change and removal
 * notifications and static comparers for sorting. Eval converts a channel number into hertz,
 * fireChanged and Remove raise the two callbacks, and the comparers order bands by one field with
 * Base as the tie-breaker.
 */
using System;
using System.Threading;

namespace Types {
	public class Band {
    public Action<Band, string> Changed, Removed;

    #region Properties
		public bool Deleted { get; private set; }
		public Site Site { get; private set; }
		public ushort  Lo { get; set; }
		public ushort  Hi { get; set; }
		public long  Base { get; set; }
		public int Spacing { get; set; }
		public byte  Slots { get; set; }
    #endregion
    #region Determiners
		/// <summary>
		/// A number above Hi fails with zero hertz. Otherwise Lo is subtracted when reached and the
		/// result is divided by Slots: Lo=100, Slots=2, Base=851000000, Spacing=25000 and lcn=110
		/// give diff 5 and 851125000 hertz.
		/// </summary>
		public bool Eval(ushort lcn, out long hertz) {
			if (lcn <= Hi) {
				ushort diff = lcn;

				if (lcn >= Lo)
					diff -= Lo;

				// The public setter can still store 0, so the division stays guarded.
				if (Slots != 0)
          diff /= Slots;

        hertz = Base + Spacing * diff;
				return true;
			}

			hertz = 0;
			return false;
    }
    #endregion
    #region Constructors
    public Band(Site site, ushort lo, ushort hi, long @base, int spacing, byte slots) {
      this.Site = site;
      Lo = lo;
      Hi = hi;
      Base = @base;
      Spacing = spacing;

      Slots = slots;
      if (Slots == 0)
        Slots = 1;
    }
    public Band(Band that) {
      Lo = that.Lo;
      Hi = that.Hi;
      Base = that.Base;
      Spacing = that.Spacing;

      Slots = that.Slots;
      if (Slots == 0)
        Slots = 1;
      this.Site = that.Site;
    }
    public Band(Site site, Band that) {
      this.Site = site;
      Lo = that.Lo;
      Hi = that.Hi;
      Base = that.Base;
      Spacing = that.Spacing;

      Slots = that.Slots;
      if (Slots == 0)
        Slots = 1;
    }
    #endregion
    #region Controllers
		public void fireChanged(string reason) {
			// Handlers run directly when no store context is reachable or the caller is already on
			// it; otherwise the call is posted to that context.
			SynchronizationContext context = Site?.System?.Store?.Context;
			
			var state = SynchronizationContext.Current;
			if (state != context && context != null) {
				if (Changed != null)
					context.Post(o => Changed?.Invoke(this, reason), this);
			} else
				Changed?.Invoke(this, reason);
		}

		/// <summary>
		/// Removed fires before the band leaves Site.Bandplans, then the site is told; clearing
		/// both callbacks afterwards stops later notifications reaching old listeners.
		/// </summary>
		public void Remove(string reason) {
			Removed?.Invoke(this, reason);
			Site.Bandplans.Remove(this);
			Site.fireChanged(reason);
			Removed = null;
			Changed = null;

			Deleted = true;
    }
    #endregion
    #region Sorting Helpers
		public static bool Supports(Protocols protocol) {
			switch (protocol) {
				case Protocols.EDACS48:
				case Protocols.EDACS96:
				case Protocols.LTR:
					return false;
			}

			// Apart from the three excluded protocols, only the enum's default value is rejected.
			return protocol != default(Protocols);
		}
		public static int CompareBase(Band left, Band right) {
			if (left.Base > right.Base)
				return 1;
			if (left.Base < right.Base)
				return -1;

			return 0;
		}
		public static int CompareLo(Band left, Band right) {
			if (left.Lo > right.Lo)
				return 1;
			if (left.Lo < right.Lo)
				return -1;

			return CompareBase(left, right);
    }
    public static int CompareHi(Band left, Band right) {
			if (left.Hi > right.Hi)
				return 1;
			if (left.Hi < right.Hi)
				return -1;

			return CompareBase(left, right);
		}
		public static int CompareSpacing(Band left, Band right) {
			if (left.Spacing > right.Spacing)
				return 1;
			if (left.Spacing < right.Spacing)
				return -1;

			return CompareBase(left, right);
		}
		public static int CompareSlots(Band left, Band right) {
			if (left.Slots > right.Slots)
				return 1;
			if (left.Slots < right.Slots)
				return -1;

			return CompareBase(left, right);
    }
    #endregion
	}
}
