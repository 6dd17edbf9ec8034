/*
 * Wraps a bound channel record (Bind) as a row object for a grid or property view. Read-only
 * properties format values from Bind, and editable setters write to Bind only when the value
 * actually differs, then call Bind.fireChanged with the property's name. The constructor
 * subscribes to Bind's Changed and Removed callbacks. A change is relayed as PropertyChanged and
 * then through this object's own Changed delegate. A removal is relayed through Removed, and then
 * Dissolve detaches the object and clears its references.
 */
using DevAge.Drawing;
using DevAge.Text.FixedLength;
using System;
using System.ComponentModel;
using System.Drawing;
using Types;
using UI;
using ContentAlignment = DevAge.Drawing.ContentAlignment;

namespace Format
{
    [TypeConverter(typeof(PropertySorter))]
    public class ChannelP25 : Channel, INotifyPropertyChanged
    {
        /// <summary>
        /// These are public delegate fields, not events, so assigning one replaces any earlier
        /// handler. Dissolve sets both to null.
        /// </summary>
        public Action<ChannelP25, string> Changed;
        public Action<ChannelP25, string> Removed;

        [Category("Info")]
        [ReadOnly(true)]
        [Alignment(ContentAlignment.MiddleRight)]
        [Width(60)]
        [DisplayName("Zone"), Description("Zone")]
        public string Zone => Format.System(Bind.Site.System.ID);

        [PropertyOrder(1)]
        [ReadOnly(true)]
        [Alignment(ContentAlignment.MiddleRight)]
        [Width(60)]
        [Category("Info")]
        [DisplayName("Site")]
        [Description("Site number")]
        public string Site => Format.Site(Bind.Site.ID);

        [PropertyOrder(2)]
        [ReadOnly(true)]
        [Alignment(ContentAlignment.MiddleRight)]
        [Width(60)]
        [Category("Info")]
        [DisplayName("LCN")]
        [Description("Channel number")]
        public new string LCN
        {
            get => Format.LCN(Bind.LCN);
            set => setLCN(value);
        }

        [PropertyOrder(3)]
        [Width(128)]
        [Category("Info")]
        [DisplayName("Label")]
        [Description("Descriptive label")]
        public string Label
        {
            get => Bind.Label;
            set
            {
                // The equality guard stops redundant notifications, since fireChanged comes back
                // through OnBindChanged as PropertyChanged for "Label".
                if (Bind.Label != value)
                {
                    Bind.Label = value;
                    Bind.fireChanged("Label");
                }
            }
        }

        [PropertyOrder(4)]
        [Width(128)]
        [Category("Info")]
        [DisplayName("Notes")]
        [Description("Free form text")]
        [Hidden(true)]
        public string Notes
        {
            get => Bind.Notes;
            set
            {
                if (Bind.Notes != value)
                {
                    Bind.Notes = value;
                    Bind.fireChanged("Notes");
                }
            }
        }

        [PropertyOrder(5)]
        [Width(48)]
        [Category("Info")]
        [DisplayName("Color")]
        [Description("RGB Color Value")]
        [Hidden(true)]
        public Color Color
        {
            get => Options.FromRGB(Bind.Color);
            set
            {
                // The color is compared and stored as an ARGB integer, and the getter converts it
                // back through Options.FromRGB.
                var n = value.ToArgb();
                if (Bind.Color != n)
                {
                    Bind.Color = n;
                    Bind.fireChanged("Color");
                }
            }
        }

        [PropertyOrder(6)]
        [Width(72)]
        [Alignment(ContentAlignment.MiddleRight)]
        [Category("Info")]
        [DisplayName("MHz")]
        [Description("Channel frequency")]
        public string Hertz
        {
            get => Format.Hertz(Bind.Hertz);
            set
            {
                var n = Bind.Hertz;
                // Format.Hertz parses the text into n. Text that fails to parse, or that parses to
                // the current frequency, leaves Bind untouched.
                if (Format.Hertz(value, out n) && n != Bind.Hertz)
                {
                    // Entering a new frequency also sets Bind.Confirmed, but only "Hertz" is
                    // announced as changed.
                    Bind.Confirmed = true;
                    Bind.Hertz = n;
                    Bind.fireChanged("Hertz");
                }
            }
        }

        [PropertyOrder(7)]
        [Width(40)]
        [Alignment(ContentAlignment.MiddleRight)]
        [Category("Info")]
        [DisplayName("BW")]
        [Description("Bandwidth")]
        [ReadOnly(true)]
        public double BW
        {
            // Bind.BW holds thousandths of the shown value. For example, a stored 12500 displays
            // as 12.5.
            get => Bind.BW / 1000.0;
            set
            {
                // The cast truncates toward zero, so 12.3456 becomes 12345 and setting 12.3456
                // over a stored 12345 changes nothing.
                var n = (int) (value * 1000.0);
                if (n != Bind.BW)
                {
                    Bind.BW = n;
                    Bind.fireChanged("BW");
                }
            }
        }

        [PropertyOrder(8)]
        [Width(32)]
        [Category("Info")]
        [DisplayName("Modulation")]
        [Description("AM, FM, USB, LSB modulation")]
        [ReadOnly(true)]
        public Modulations Modulation
        {
            get => Bind.Modulation;
            set
            {
                if (Bind.Modulation != value)
                {
                    Bind.Modulation = value;
                    Bind.fireChanged("Modulation");
                }
            }
        }

        [PropertyOrder(9)]
        [Width(64)]
        [Alignment(ContentAlignment.MiddleCenter)]
        [Category("Info")]
        [DisplayName("Control")]
        [Description("Control channel")]
        public bool Control
        {
            get => Bind.Control;
            set
            {
                // XOR of two bools is true only when they differ, so this works like the != checks
                // in the other setters.
                if (Bind.Control ^ value)
                {
                    Bind.Control = value;
                    Bind.fireChanged("Control");
                }
            }
        }

        [PropertyOrder(10)]
        [Width(64)]
        [Category("Info")]
        [DisplayName("Callsign")]
        [Description("Government issue call sign")]
        public string Callsign
        {
            get => Bind.Callsign;
            set
            {
                if (Bind.Callsign != value)
                {
                    Bind.Callsign = value;
                    Bind.fireChanged("Callsign");
                }
            }
        }

        [PropertyOrder(11)]
        [Width(48)]
        [Category("Stats")]
        [ReadOnly(true)]
        [DisplayName("First")]
        [Description("First seen")]
        public string First => Format.Stamp(Bind.First, Grid);

        [PropertyOrder(12)]
        [Width(48)]
        [ReadOnly(true)]
        [Category("Stats")]
        [DisplayName("Last")]
        [Description("Last seen")]
        public string Last => Format.Stamp(Bind.Last, Grid);

        [PropertyOrder(13)]
        [Width(64)]
        [Category("Stats")]
        [ReadOnly(true)]
        [DisplayName("Hits")]
        [Description("Number of hits")]
        [Alignment(ContentAlignment.MiddleRight)]
        public long Hits => Bind.Hits;

        [Width(64)]
        [Category("Stats")]
        [ReadOnly(true)]
        [DisplayName("FDMA")]
        [Description("FDMA digital voice")]
        [Alignment(ContentAlignment.MiddleRight)]
        public bool FDMA => (Bind.Mask & (ushort)Types.P25.FDMA) != 0;

        [Category("Stats")]
        [Width(64)]
        [ReadOnly(true)]
        [DisplayName("Data")]
        [Alignment(ContentAlignment.MiddleRight)]
        [Description("Data traffic")]
        public bool Data => (Bind.Mask & (ushort)Types.P25.Data) != 0;

        [Width(64)]
        [ReadOnly(true)]
        [Category("Stats")]
        [DisplayName("TDMA")]
        [Alignment(ContentAlignment.MiddleRight)]
        [Description("TDMA digital voice")]
        public bool TDMA => (Bind.Mask & (ushort)(Types.P25.TDMA1|Types.P25.TDMA2)) != 0;

        [Category("Stats")]
        [Width(64)]
        [ReadOnly(true)]
        [DisplayName("Secure")]
        [Alignment(ContentAlignment.MiddleRight)]
        [Description("Secure voice")]
        public bool Secure => (Bind.Mask & (ushort)Types.P25.Secure) != 0;

        public ChannelP25(Types.Channel channel, bool grid = false, bool locked = false) : base(channel, grid, locked)
        {
            // These subscriptions give Bind references back to this object. Dissolve must remove
            // them so that Bind stops calling into a discarded row.
            Bind.Removed += OnBindRemoved;
            Bind.Changed += OnBindChanged;
        }

        public void Dissolve()
        {
            // The null check makes Dissolve safe to call twice. It also matters because
            // OnBindRemoved calls Dissolve after a removal.
            if (Bind != null)
            {
                Bind.Removed -= OnBindRemoved;
                Bind.Changed -= OnBindChanged;

                // Clearing the delegates drops references to subscribers, so later code cannot
                // invoke them through this object.
                Changed = null;
                Removed = null;
                Bind = null;
            }
        }

        private void OnBindRemoved(Types.Channel c, string s)
        {
            // Removed is raised before Dissolve, so handlers still see Bind and the delegates
            // intact.
            Removed?.Invoke(this, s);
            Dissolve();
        }

        private void OnBindChanged(Types.Channel c, string s)
        {
            // The name s comes from fireChanged and matches the property name, such as "Hertz", so
            // bound views refresh that one property before the Changed delegate runs.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(s));
            Changed?.Invoke(this, s);
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class GridChannelsP25 : Grid
    {
        /// <summary>
        /// Passes ChannelP25 as the row type to the base Grid along with the UI grid it wraps.
        /// </summary>
        public GridChannelsP25(UI.Grid grid) : base(typeof(ChannelP25), grid)
        {
        }
    }
}
