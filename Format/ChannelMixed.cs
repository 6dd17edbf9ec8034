/*
 * Wraps a Types.Channel, held in Bind, as one grid row whose attributes set the category, column
 * order, width, alignment and editability of each column. Each setter writes to Bind only when the
 * value differs, then calls Bind.fireChanged with the property name. The constructor subscribes to
 * Bind's Changed and Removed. Changed is forwarded to INotifyPropertyChanged listeners and the
 * Changed delegate. Removed is passed on, then Dissolve detaches the wrapper from Bind.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevAge.Text.FixedLength;

namespace Format
{
	[TypeConverter(typeof(PropertySorter))]
	public class ChannelMixed : Channel, INotifyPropertyChanged
	{
		/// <summary>
		/// Public delegate fields, not events, so any holder can replace or clear them; both are
		/// invoked with this wrapper and the property name.
		/// </summary>
		public Action<ChannelMixed, string> Changed;

		public Action<ChannelMixed, string> Removed;

		public event PropertyChangedEventHandler PropertyChanged;

		[Category("Info")]
		[DisplayName("Zone")]
		[Description("Zone")]
		[Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		[ReadOnly(true)]
		[Width(60)]
		public string Zone => Format.System(Bind.Site.System.ID);

		[Category("Info")]
		[DisplayName("Site"), Description("Site number")]
		[PropertyOrder(1)]
		[Width(60)]
		[ReadOnly(true)]
		[Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public string Site => Format.Site(Bind.Site.ID);

		[Category("Info")]
		[DisplayName("LCN"), Description("Channel number")]
		[PropertyOrder(2)]
		[Width(60)]
		[ReadOnly(true)]
		[Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public string LCN
		{
			get { return Format.LCN(Bind.LCN); }
			set { setLCN(value); }
		}

		[Category("Info")]
		[PropertyOrder(3)]
		[DisplayName("Label"), Description("Descriptive label")]
		[Width(128)]
		public string Label
		{
			get { return Bind.Label; }
			set
			{
				if (Bind.Label != value)
				{
					Bind.Label = value;
					Bind.fireChanged("Label");
				}
			}
		}

		[Category("Info")]
		[PropertyOrder(4)]
		[DisplayName("Notes"), Description("Free form text")]
		[Hidden(true)]
		[Width(128)]
		public string Notes
		{
			get { return Bind.Notes; }
			set
			{
				if (Bind.Notes != value)
				{
					Bind.Notes = value;
					Bind.fireChanged("Notes");
				}
			}
		}

		[Category("Info")]
		[PropertyOrder(5)]
		[Description("RGB Color Value")]
		[DisplayName("Color")]
		[Hidden(true)]
		[Width(48)]
		public Color Color
		{
			get
			{
				return Options.FromRGB(Bind.Color);
			}
			set
			{
				// ToArgb packs alpha along with RGB, so the stored integer is compared in that
				// packed form.
				int color = value.ToArgb();
				if (Bind.Color != color)
				{
					Bind.Color = color;
					Bind.fireChanged("Color");
				}
			}
		}

		[Category("Info")]
		[PropertyOrder(6)]
		[DisplayName("MHz"), Description("Channel frequency")]
		[Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		[Width(72)]
		public string Hertz
		{
			get
			{
				return Format.Hertz(Bind.Hertz);
			}
			set
			{
				// When parsing fails, the if body does not run, so Bind.Hertz and Confirmed stay
				// unchanged whatever the out value holds.
				long hertz = Bind.Hertz;
				if (Format.Hertz(value, out hertz) && hertz != Bind.Hertz)
				{
					// A successful edit to a different frequency also sets Confirmed.
					Bind.Confirmed = true;
					Bind.Hertz = hertz;
					Bind.fireChanged("Hertz");
				}
			}
		}

		[Category("Info")]
		[PropertyOrder(7)]
		[DisplayName("BW"), Description("Bandwidth")]
		[Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		[ReadOnly(true)]
		[Width(40)]
		public double BW {
			get
			{
				// Bind.BW is stored as an integer in thousandths of the displayed unit: 12500
				// shows as 12.5.
				return Bind.BW / 1000.0;
			}
			set
			{
				// The cast truncates toward zero, so 12.5009 becomes 12500 and any finer digits
				// are dropped.
				int bandwidth = (int)(value * 1000.0);
				if (bandwidth != Bind.BW)
				{
					Bind.BW = bandwidth;
					Bind.fireChanged("BW");
				}
			}
		}

		[Category("Info")]
		[PropertyOrder(8)]
		[DisplayName("Modulation"), Description("AM, FM, USB, LSB modulation")]
		[ReadOnly(true)]
		[Width(32)]
		public Types.Modulations Modulation {
			get { return Bind.Modulation; }
			set
			{
				if (Bind.Modulation != value)
				{
					Bind.Modulation = value;
					Bind.fireChanged("Modulation");
				}
			}
		}

		[Category("Info")]
		[PropertyOrder(9)]
		[DisplayName("Control"), Description("Control channel")]
		[Alignment(DevAge.Drawing.ContentAlignment.MiddleCenter)]
		[Width(64)]
		public bool Control {
			get { return Bind.Control; }
			set
			{
				// XOR on bools is true only when the stored and new values differ.
				if (Bind.Control ^ value)
				{
					Bind.Control = value;
					Bind.fireChanged("Control");
				}
			}
		}

		[Category("Info")]
		[PropertyOrder(10)]
		[DisplayName("Callsign"), Description("Government issue call sign")]
		[Width(64)]
		public string Callsign {
			get { return Bind.Callsign; }
			set
			{
				if (Bind.Callsign != value)
				{
					Bind.Callsign = value;
					Bind.fireChanged("Callsign");
				}
			}
		}

		[Category("Stats")]
		[PropertyOrder(11)]
		[DisplayName("First"), Description("First seen")]
		[ReadOnly(true)]
		[Width(48)]
		public string First {
			get
			{
				// Grid is passed along so Stamp can format the time for the grid view or
				// elsewhere.
				return Format.Stamp(Bind.First, Grid);
			}
		}

		[Category("Stats")]
		[PropertyOrder(12)]
		[DisplayName("Last"), Description("Last seen")]
		[ReadOnly(true)]
		[Width(48)]
		public string Last {
			get
			{
				return Format.Stamp(Bind.Last, Grid);
			}
		}

		[Category("Stats")]
		[PropertyOrder(13)]
		[DisplayName("Hits"), Description("Number of hits")]
		[ReadOnly(true)]
		[Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		[Width(64)]
		public long Hits { get { return Bind.Hits; } }

		[Category("Stats")]
		[DisplayName("Analog"), Description("Analog voice")]
		[ReadOnly(true)]
		[Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		[Width(64)]
		public bool Analog { get { return (Bind.Mask & 0x2) != 0; } }

		[Category("Stats")]
		[DisplayName("Digital")]
		[Description("Digital voice")]
		[ReadOnly(true)]
		[Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		[Width(64)]
		public bool Digital
		{
			get {
				// Either bit is enough: a Mask of 0x80 or 0x10 reports true.
				const UInt16 digital = 0x10 | 0x80;
				return (Bind.Mask & digital) != 0;
			}
		}

		[Category("Stats")]
		[DisplayName("Secure"), Description("Secure voice")]
		[ReadOnly(true)]
		[Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		[Width(64)]
		public bool Secure { get { return (Bind.Mask & 0x4) != 0; } }

		[Category("Stats")]
		[DisplayName("Data")]
		[Description("Data traffic")]
		[ReadOnly(true)]
		[Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		[Width(64)]
		public bool Data { get { return (Bind.Mask & 0x200) != 0; } }

		/// <summary>
		/// The handlers stay attached to the channel until Dissolve runs, which keeps this wrapper
		/// reachable from Bind.
		/// </summary>
		public ChannelMixed(Types.Channel channel, bool grid = false, bool locked = false) : base(channel, grid, locked)
		{
			Bind.Removed += removed;
			Bind.Changed += changed;
		}

		/// <summary>
		/// Calling Dissolve again is harmless, because the first call nulls Bind and later calls
		/// return at the null check.
		/// </summary>
		public void Dissolve()
		{
			if (Bind != null)
			{
				Bind.Changed -= changed;
			}
			else
			{
				return;
			}

			// Both handlers are removed before Bind is cleared, since removing them afterwards
			// would need a reference that no longer exists.
			Bind.Removed -= removed;
			Changed = null;
			Removed = null;
			Bind = null;
		}

		void removed(Types.Channel c, string property)
		{
			// Removed must fire before Dissolve, which nulls the delegate and would otherwise
			// silence the notice.
			Removed?.Invoke(this, property);
			Dissolve();
		}

		void changed(Types.Channel c, string property)
		{
			// Bound grid listeners hear of the change first, then the Changed delegate.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
			Changed?.Invoke(this, property);
		}
	}
}
