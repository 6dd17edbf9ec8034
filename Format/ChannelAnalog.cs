/*
 * Wraps a Types.Channel held in the base class's Bind and exposes its fields as attributed
 * properties for grid and property-sheet display. Editable setters write to Bind only when the
 * value differs, then call Bind.fireChanged("Info"). The constructor subscribes to Bind's Changed
 * and Removed events. Changes come back through BindChanged as PropertyChanged and the Changed
 * delegate. Removal is forwarded before Dissolve unsubscribes and clears Bind, so Dissolve must
 * run to detach a wrapper from its channel.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using DevAge.Text.FixedLength;
using DevAge.Drawing;

using Types;

using ContentAlignment = DevAge.Drawing.ContentAlignment;

namespace Format {
	[TypeConverter(typeof(PropertySorter))]
	public class ChannelAnalog : Channel, INotifyPropertyChanged {
		[DisplayName("Zone")]
		[Category("Info")]
		[Alignment(ContentAlignment.MiddleRight)]
		[Description("Zone")]
		[ReadOnly(true)]
		[Width(60)]
		public string Zone {
			get {
				// Read-only: formats the ID of the system that owns the channel's site.
				return Format.System(Bind.Site.System.ID);
			}
		}

		[Category("Info")]
		[Width(60)]
		[PropertyOrder(1)]
		[Description("Site number")]
		[DisplayName("Site")]
		[Alignment(ContentAlignment.MiddleRight)]
		[ReadOnly(true)]
		public string Site {
			get {
				return Format.Site(Bind.Site.ID);
			}
		}

		[Description("Channel number")]
		[PropertyOrder(2)]
		[Category("Info")]
		[DisplayName("LCN")]
		[Alignment(ContentAlignment.MiddleRight)]
		[ReadOnly(true)]
		[Width(60)]
		public string LCN {
			get {
				// The setter hands the text to the base class's setLCN rather than writing Bind
				// here.
				return Format.LCN(Bind.LCN);
			}

			set {
				setLCN(value);
			}
		}

		[DisplayName("Label")]
		[Width(128)]
		[Description("Descriptive label")]
		[PropertyOrder(3)]
		[Category("Info")]
		public string Label {
			get {
				return Bind.Label;
			}

			set {
				// Comparing first means fireChanged, and the BindChanged round trip it can
				// trigger, only happens on a real change; the other editable properties follow the
				// same pattern.
				if(Bind.Label != value) {
					Bind.Label = value;
					Bind.fireChanged("Info");
				}
			}
		}

		[Width(128)]
		[Hidden(true)]
		[DisplayName("Notes")]
		[Description("Free form text")]
		[Category("Info")]
		[PropertyOrder(4)]
		public string Notes {
			get {
				return Bind.Notes;
			}

			set {
				if(Bind.Notes != value) {
					Bind.Notes = value;
					Bind.fireChanged("Info");
				}
			}
		}

		[Width(48)]
		[Hidden(true)]
		[PropertyOrder(5)]
		[Category("Info")]
		[DisplayName("Color")]
		[Description("RGB Color Value")]
		public Color Color {
			get {
				return Options.FromRGB(Bind.Color);
			}

			set {
				// Stored as the int from ToArgb, so the change test compares packed integers; the
				// getter rebuilds the colour with Options.FromRGB.
				int val = value.ToArgb();

				if(Bind.Color != val) {
					Bind.Color = val;
					Bind.fireChanged("Info");
				}
			}
		}

		[Width(72)]
		[Alignment(ContentAlignment.MiddleRight)]
		[DisplayName("MHz")]
		[Category("Info")]
		[Description("Channel frequency")]
		[PropertyOrder(6)]
		public string Hertz {
			get {
				return Format.Hertz(Bind.Hertz);
			}

			set {
				// If Format.Hertz rejects the text, Hertz stays as it was and no event fires. On
				// success Confirmed is set even when the value is unchanged, so re-entering the
				// shown frequency confirms it silently.
				long old = Bind.Hertz;

				if(Format.Hertz(value, out long v)) {
					Bind.Confirmed = true;
					Bind.Hertz = v;
				}

				if(old != Bind.Hertz)
					Bind.fireChanged("Info");
			}
		}

		[ReadOnly(true)]
		[Alignment(ContentAlignment.MiddleRight)]
		[Category("Info")]
		[Width(40)]
		[DisplayName("BW")]
		[Description("Bandwidth")]
		[PropertyOrder(7)]
		public Double BW {
			get {
				// Bind.BW is an integer in thousandths of the shown unit: 12500 shows as 12.5. The
				// setter's cast truncates, so 12.4999 becomes 12499.
				return (Bind.BW / 1000.0);
			}

			set {
				int v = (int)(value * 1000.0);

				if(v != Bind.BW) {
					Bind.BW = v;
					Bind.fireChanged("Info");
				}
			}
		}

		[Category("Info")]
		[Width(32)]
		[ReadOnly(true)]
		[PropertyOrder(8)]
		[DisplayName("Modulation")]
		[Description("AM, FM, USB, LSB modulation")]
		public Modulations Modulation {
			get {
				return Bind.Modulation;
			}

			set {
				if(Bind.Modulation != value) {
					Bind.Modulation = value;
					Bind.fireChanged("Info");
				}
			}
		}

		[PropertyOrder(9)]
		[Width(64)]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Category("Info")]
		[DisplayName("Control")]
		[Description("Control channel")]
		public bool Control {
			get {
				return Bind.Control;
			}

			set {
				if(Bind.Control != value) {
					Bind.Control = value;
					Bind.fireChanged("Info");
				}
			}
		}

		[PropertyOrder(10)]
		[Width(64)]
		[Description("Government issue call sign")]
		[Category("Info")]
		[DisplayName("Callsign")]
		public string Callsign {
			get {
				return Bind.Callsign;
			}

			set {
				if(Bind.Callsign != value) {
					Bind.Callsign = value;
					Bind.fireChanged("Info");
				}
			}
		}

		[PropertyOrder(11)]
		[Width(48)]
		[ReadOnly(true)]
		[Category("Stats")]
		[DisplayName("First")]
		[Description("First seen")]
		public string First {
			get {
				// Grid is passed through so Format.Stamp can format the time for the context it is
				// shown in.
				return Format.Stamp(Bind.First, Grid);
			}
		}

		[PropertyOrder(12)]
		[Width(48)]
		[ReadOnly(true)]
		[Category("Stats")]
		[DisplayName("Last")]
		[Description("Last seen")]
		public string Last {
			get {
				return Format.Stamp(Bind.Last, Grid);
			}
		}

		[DisplayName("Hits")]
		[Category("Stats")]
		[Width(64)]
		[Alignment(ContentAlignment.MiddleRight)]
		[Description("Number of hits")]
		[PropertyOrder(13)]
		public long Hits {
			get {
				return Bind.Hits;
			}
		}

		[Width(64)]
		[ReadOnly(true)]
		[Alignment(ContentAlignment.MiddleRight)]
		[Category("Stats")]
		[DisplayName("Voice")]
		[Description("Voice traffic")]
		public bool Voice {
			get {
				// Voice, Data and Secure each test one bit of Bind.Mask (2, 512 and 4); any other
				// bits are ignored.
				return (Bind.Mask & 2) != 0;
			}
		}

		[Width(64)]
		[ReadOnly(true)]
		[Alignment(ContentAlignment.MiddleRight)]
		[Category("Stats")]
		[DisplayName("Data")]
		[Description("Data traffic")]
		public bool Data {
			get {
				return (Bind.Mask & 512) != 0;
			}
		}


		[ReadOnly(true)]
		[Alignment(ContentAlignment.MiddleRight)]
		[Width(64)]
		[DisplayName("Secure")]
		[Description("Secure voice")]
		[Category("Stats")]
		public bool Secure {
			get {
				return (Bind.Mask & 4) != 0;
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Public delegate fields set by the owner; Dissolve resets both to null.
		/// </summary>
		public Action<ChannelAnalog, string> Changed;
		public Action<ChannelAnalog, string> Removed;

		/// <summary>
		/// Subscribing here keeps this wrapper referenced from the channel's events until Dissolve
		/// unsubscribes it.
		/// </summary>
		public ChannelAnalog(Types.Channel channel, bool grid = false, bool locked = false) : base(channel, grid, locked) {
			Bind.Removed += BindRemoved;
			Bind.Changed += BindChanged;
		}

		public void Dissolve() {

			// An early return makes repeated calls harmless, such as a Dissolve after BindRemoved
			// has already run.
			if(Bind == null)
				return;

			if(Bind != null) {
				Bind.Removed -= BindRemoved;
				Bind.Changed -= BindChanged;
				Changed = null;
				Removed = null;
				Bind = null;
				return;
			}
		}

		private void BindRemoved(Types.Channel c, string s) {

			// Removed is raised before Dissolve, so handlers still get a wrapper whose Bind is
			// set.
			if(Removed != null)
				Removed(this, s);

			Dissolve();
		}

		private void BindChanged(Types.Channel c, string s) {

			// s is passed on unchanged as the PropertyName.
			if(PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(s));

			if(Changed != null)
				Changed(this, s);
		}
	}
}
