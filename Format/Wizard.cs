/*
 * Shows one radio channel as a property-grid row and compares it with six fixed band plans, and
 * can also copy one of those plans onto a real site. A lazily built singleton holds the plans as
 * sites on one shared system. Each Wizard wraps one channel: it passes the channel's change and
 * remove events on to its own listeners, formats values through a protocol-specific formatter,
 * works out per-column colours and supplies sort comparisons for each column. The static Apply
 * methods replace a site's band plans with a preset's bands and then recompute the frequency of
 * every unconfirmed channel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Format
{
    using Types;
    using FixedLength = DevAge.Text.FixedLength;
    public class Wizard
    {
        /// <summary>
        /// Holds the six reference band plans, built once on first use of Instance. Every preset
        /// site hangs off the same system object, and each is only read by Eval or copied by Apply.
        /// </summary>
        private class Presets
        {
            public static Presets Instance { get; } = new Presets();
            public Types.System system;
            public Types.Site standard;
            public Types.Site splinter;
            public Types.Site rebanded;
            public Types.Site australia;
            public Types.Site redDeer;
            public Types.Site nineThirtyFive;
            /// <summary>
            /// Each band call receives, in order, the values Apply later reads back as Lo, Hi,
            /// Base, Spacing and Slots, plus a tag string. Some LCN ranges are left out of a
            /// preset, so Eval may not succeed for every LCN.
            /// </summary>
            public Presets()
            {
                system = new Types.System(null, 1);
                standard = new Types.Site(system);
                standard.band(0, 719, 851012500L, 25000, 1, "[STD]");
                standard.band(720, 759, 866000000L, 25000, 1, "[STD]");
                standard.band(815, 831, 867000000L, 25000, 1, "[S-]");
                standard.band(958, 958, 868975000L, 25000, 1, "[S]");
                standard.band(961, 1022, 867425000L, 25000, 1, "[C-]");
                system.Protocol = Protocols.Motorola;
                splinter = new Types.Site(system);
                splinter.band(0, 599, 851000000L, 25000, 1, "[STD]");
                splinter.band(600, 719, 866012500L, 25000, 1, "[S-]");
                splinter.band(720, 759, 866000000L, 25000, 1, "[STD]");
                splinter.band(815, 831, 867000000L, 25000, 1, "[S-]");
                splinter.band(958, 958, 868975000L, 25000, 1, "[S]");
                splinter.band(961, 1022, 867425000L, 25000, 1, "[S]");
                rebanded = new Types.Site(system);
                rebanded.band(0, 439, 851012500L, 25000, 1, "[STD]");
                rebanded.band(440, 559, 851025000L, 25000, 1, "[R]");
                rebanded.band(560, 719, 865012500L, 25000, 1, "[R]");
                rebanded.band(720, 759, 866000000L, 25000, 1, "[R]");
                rebanded.band(815, 831, 867000000L, 25000, 1, "[R^]");
                rebanded.band(958, 958, 868975000L, 25000, 1, "[R]");
                rebanded.band(961, 1022, 867425000L, 25000, 1, "[R-]");
                australia = new Types.Site(system);
                australia.band(0, 759, 851012500L, 25000, 1, "[S]");
                redDeer = new Types.Site(system);
                redDeer.band(0, 759, 851000000L, 25000, 1, "[STD]");
                nineThirtyFive = new Types.Site(system);
                nineThirtyFive.band(0, 759, 935012500L, 12500, 1, "[STD]");
            }
        }
        /// <summary>
        /// Raised with this wrapper and the message string whenever the bound channel raises its
        /// own Changed or Removed event.
        /// </summary>
        public Action<Wizard, string> Changed;
        public Action<Wizard, string> Removed;
        /// <summary>
        /// Packed integer colours used as foreground values by GetColors.
        /// </summary>
        private static int red = 16711680;
        private static int green = 65280;
        private static int yellow = 16776960;
        private Types.Channel bind;
        [Browsable(false)]
        public Types.Channel Bind
        {
            get { return bind; }
            set { bind = value; }
        }

        private IFormat format;
        /// <summary>
        /// Chosen once in the constructor from the system's protocol and store; every display
        /// property formats through it.
        /// </summary>
        private IFormat Format
        {
            get { return format; }
            set { format = value; }
        }

        [DisplayName("Site")]
        [Description("Site number")]
        [PropertyOrder(1)]
        [ReadOnly(true)]
        [FixedLength::Width(48)]
        [FixedLength::Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
        public string Site => Format.Site(Bind.Site.ID);

        [Category("Info")]
        [DisplayName("LCN")]
        [Description("Channel number")]
        [PropertyOrder(2)]
        [ReadOnly(true)]
        [FixedLength::Width(48)]
        [FixedLength::Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
        public string LCN => Format.LCN(Bind.LCN);

        [Category("Info")]
        [DisplayName("Mhz")]
        [Description("Channel frequency")]
        [PropertyOrder(6)]
        [FixedLength::Width(72)]
        [FixedLength::Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
        public string Hertz
        {
            get => Format.Hertz(Bind.Hertz);
            // The text is stored only if it parses and differs from the current value. The channel
            // is marked confirmed before the frequency is assigned, so a later Apply will not
            // overwrite a value the user typed.
            set { var hertz = Bind.Hertz; if (Format.Hertz(value, out hertz) && hertz != Bind.Hertz) { Bind.Confirmed = true; Bind.Hertz = hertz; Bind.fireChanged("Hertz"); } }
        }


        [Category("Info")]
        [DisplayName("Confirmed")]
        [ReadOnly(true)]
        [FixedLength::Width(56)]
        [FixedLength::Alignment(DevAge.Drawing.ContentAlignment.MiddleCenter)]
        public bool Confirmed
        {
            get => Bind.Confirmed;
            // Although the grid shows this as read-only, setting it in code changes whether Apply
            // may recompute this channel's frequency.
            set { Bind.Confirmed = value; }
        }

        [Category("Info")]
        [DisplayName("Standard")]
        [ReadOnly(true)]
        [FixedLength::Width(72)]
        [FixedLength::Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
        public string Standard
        {
            // Computes this channel's LCN under the standard preset. An empty string means the
            // preset's Eval did not succeed for that LCN. The five properties below work the same
            // way with their own presets.
            get
            {
                long hz = 0;
                if (Presets.Instance.standard.Eval(Bind.LCN, out hz))
                    return Format.Hertz(hz);
                return string.Empty;
            }
        }

        [Category("Info")]
        [DisplayName("Splinter")]
        [ReadOnly(true)]
        [FixedLength::Width(72)]
        [FixedLength::Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
        public string Splinter
        {
            get
            {
                long hz = 0;
                if (Presets.Instance.splinter.Eval(Bind.LCN, out hz))
                    return Format.Hertz(hz);
                return string.Empty;
            }
        }


        [Category("Info")]
        [DisplayName("Rebanded")]
        [ReadOnly(true)]
        [FixedLength::Width(72)]
        [FixedLength::Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
        public string Rebanded
        {
            get
            {
                long hz = 0;
                if (Presets.Instance.rebanded.Eval(Bind.LCN, out hz))
                    return Format.Hertz(hz);
                return string.Empty;
            }
        }


        [Category("Info")]
        [DisplayName("Australia")]
        [ReadOnly(true)]
        [FixedLength::Width(72)]
        [FixedLength::Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
        public string Australia
        {
            get
            {
                long hz = 0;
                if (Presets.Instance.australia.Eval(Bind.LCN, out hz))
                    return Format.Hertz(hz);
                return string.Empty;
            }
        }

        [Category("Info")]
        [DisplayName("Red Deer")]
        [ReadOnly(true)]
        [FixedLength::Width(72)]
        [FixedLength::Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
        public string RedDeer
        {
            get
            {
                long hz = 0;
                if (Presets.Instance.redDeer.Eval(Bind.LCN, out hz))
                    return Format.Hertz(hz);
                return string.Empty;
            }
        }

        [Category("Info")]
        [DisplayName("935 Mhz")]
        [ReadOnly(true)]
        [FixedLength::Width(72)]
        [FixedLength::Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
        public string NineThirtyFive
        {
            get
            {
                long hz = 0;
                if (Presets.Instance.nineThirtyFive.Eval(Bind.LCN, out hz))
                    return Format.Hertz(hz);
                return string.Empty;
            }
        }

        /// <summary>
        /// The channel must already belong to a site whose system exists, since the formatter is
        /// chosen from that system's protocol and store. The wrapper subscribes to the channel's
        /// events and never unsubscribes.
        /// </summary>
        public Wizard(Types.Channel ch)
        {
            Bind = ch;
            Bind.Changed += new Action<Types.Channel, string>(this.Bind_Changed);
            Bind.Removed += new Action<Types.Channel, string>(this.Bind_Removed);
            Format = Factory.Format(ch.Site.System.Protocol, ch.Site.System.Store);
        }

        private void Bind_Changed(Types.Channel ch, string m) => Changed?.Invoke(this, m);

        private void Bind_Removed(Types.Channel ch, string m) => Removed?.Invoke(this, m);

        /// <summary>
        /// Starts from the theme's data colours and changes only the foreground. A channel with no
        /// positive frequency keeps the theme colours. The method always returns true.
        /// </summary>
        public bool GetColors(string column, out int fore, out int back)
        {
            var hz = Bind.Hertz;
            back = Bind.Site.System.Store.Theme.DataBack;
            fore = Bind.Site.System.Store.Theme.DataFore;
            if (hz > 0)
            {
                Types.Site site = null;
                switch (column)
                {
                    case "Mhz":
                        // For the frequency column only, a value in either range is shown in
                        // yellow. For example, 863000000 is above 861000000 and below 866000000,
                        // so it is yellow, while 851012500 keeps the theme colour.
                        if ((hz > 861000000 && hz < 866000000) || hz > 940000000)
                            fore = yellow;
                        break;
                    // Column keys here are display names, as in Choose.
                    case "Standard":
                        site = Presets.Instance.standard;
                        break;
                    case "Splinter":
                        site = Presets.Instance.splinter;
                        break;
                    case "Rebanded":
                        site = Presets.Instance.rebanded;
                        break;
                    case "Australia":
                        site = Presets.Instance.australia;
                        break;
                    case "Red Deer":
                        site = Presets.Instance.redDeer;
                        break;
                    case "935 Mhz":
                        site = Presets.Instance.nineThirtyFive;
                        break;
                }
                // Eval overwrites hz with the preset's frequency. If that differs from the
                // channel's own value the cell is red. Otherwise the two are equal, and the same
                // range test chooses yellow or green. If Eval fails, or the column is not a preset
                // column, the cell keeps its earlier colour.
                if (site != null && site.Eval(Bind.LCN, out hz))
                {
                    if (Bind.Hertz != hz)
                        fore = red;
                    else if ((hz > 861000000 && hz < 866000000) || hz > 940000000)
                        fore = yellow;
                    else
                        fore = green;
                }
            }
            return true;
        }

        #region Sorting
        private static int CompareChannel(Wizard a, Wizard b) => Types.Channel.Compare(a.Bind, b.Bind);

        private static int CompareHertz(Wizard a, Wizard b) => Types.Channel.CompareHertz(a.Bind, b.Bind);

        /// <summary>
        /// Orders two channels by the frequency a preset gives their LCNs, from lower to higher,
        /// and falls back to channel order when the two are equal. The bool from Eval is not
        /// checked, so whatever Eval writes to the out value is compared even when it did not
        /// succeed.
        /// </summary>
        private static int CompareSite(Wizard a, Wizard b, Types.Site site)
        {
            site.Eval(a.Bind.LCN, out var ahz);
            site.Eval(b.Bind.LCN, out var bhz);
            if (ahz > bhz) return 1;
            if (ahz < bhz) return -1;
            return CompareChannel(a, b);
        }

        private static int CompareStandard(Wizard a, Wizard b) => CompareSite(a, b, Presets.Instance.standard);

        private static int CompareSplinter(Wizard a, Wizard b) => CompareSite(a, b, Presets.Instance.splinter);

        private static int CompareRebanded(Wizard a, Wizard b) => CompareSite(a, b, Presets.Instance.rebanded);

        private static int CompareAustralia(Wizard a, Wizard b) => CompareSite(a, b, Presets.Instance.australia);

        private static int CompareRedDeer(Wizard a, Wizard b) => CompareSite(a, b, Presets.Instance.redDeer);

        private static int CompareNineThirtyFive(Wizard a, Wizard b) => CompareSite(a, b, Presets.Instance.nineThirtyFive);

        /// <summary>
        /// Takes the same display names that GetColors uses. Both "Mhz" and "Hertz" sort by the
        /// channel's stored frequency. Any other name, such as "Site" or "LCN", falls back to plain
        /// channel order.
        /// </summary>
        public static Comparison<Wizard> Choose(string column)
        {
            switch (column)
            {
                case "Mhz":
                case "Hertz": return CompareHertz;
                case "Standard": return CompareStandard;
                case "Splinter": return CompareSplinter;
                case "Rebanded": return CompareRebanded;
                case "Australia": return CompareAustralia;
                case "Red Deer": return CompareRedDeer;
                case "935 Mhz": return CompareNineThirtyFive;
            }
            return CompareChannel;
        }
        #endregion

        /// <summary>
        /// Replaces a site's band plans with a copy of a preset's bands, passing each band's range,
        /// base, spacing and slots unchanged. It then updates every unconfirmed channel whose LCN
        /// the new plan covers.
        /// </summary>
        private static void Apply(Types.Site site, Types.Site preset)
        {
            // The removals below run over a copied list, so removing bands from the site cannot
            // disturb the loop.
            var bands = new List<Types.Band>(site.Bandplans);
            foreach (var old in bands)
                old.Remove("Site wizard apply.");
            foreach (var band in preset.Bandplans)
                site.band(band.Lo, band.Hi, band.Base, band.Spacing, band.Slots, "Site wizard apply.");
            foreach (var ch in site.Channels.Values)
            {
                long hz = ch.Hertz;
                // Confirmed channels are skipped, so frequencies set by hand survive. A channel
                // whose LCN the new plan does not cover, or whose frequency already matches, is
                // left alone and gets no change event.
                if (!ch.Confirmed && site.Eval(ch.LCN, out hz) && ch.Hertz != hz)
                {
                    ch.Hertz = hz;
                    ch.fireChanged("Site wizard apply.");
                }
            }
        }

        /// <summary>
        /// Public entry points, one per preset, each handing the matching preset site to Apply.
        /// </summary>
        public static void ApplyStandard(Types.Site site) => Apply(site, Presets.Instance.standard);

        public static void ApplySplinter(Types.Site site) => Apply(site, Presets.Instance.splinter);

        public static void ApplyRebanded(Types.Site site) => Apply(site, Presets.Instance.rebanded);

        public static void ApplyAustralia(Types.Site site) => Apply(site, Presets.Instance.australia);

        public static void ApplyRedDeer(Types.Site site) => Apply(site, Presets.Instance.redDeer);

        public static void Apply935(Types.Site site) => Apply(site, Presets.Instance.nineThirtyFive);
    }
}
