/*
 * Wraps one VFO as a set of read-only display properties for a property grid and a bound list, and
 * raises change notifications when those displayed values move. The constructor subscribes to the
 * VFO's Changed and Removed events and snapshots every displayed value into private fields. Each
 * later Changed event recomputes the values, compares them with the snapshots, fires
 * PropertyChanged for each one that differs and stores the new value. A protocol formatter is held
 * in one field and rebuilt by the getters whenever the protocol they need differs from its own.
 * Dissolve, run directly or through Removed, detaches from the VFO.
 */
using System.Drawing;

namespace Format
{
    using global::System.ComponentModel;
    using Types;

    public class Summary : INotifyPropertyChanged
    {
        #region INotify

        /// <summary>
        /// Last RSSI and Window seen by Changed; they are compared as raw floats, so any change
        /// fires a notification even when the truncated integer shown stays the same.
        /// </summary>
        private float rssi = 0f;
        private float window = 0f;
        
        /// <summary>
        /// Shared by all getters. Source and Target swap it for the protocol of the address being
        /// formatted, so Current and the site name use whatever protocol was set last.
        /// </summary>
        private IFormat format = null;

        /// <summary>
        /// Backing delegate for the explicit interface event. Changed does nothing while it is
        /// null, so the snapshots stay frozen until a listener attaches, and the first event after
        /// that reports every value that drifted meanwhile.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;

        private Types.VFO vfo;

        /// <summary>
        /// Snapshots of the displayed strings. The constructor never sets service, so the first
        /// Changed with a non-null Current always reports Service.
        /// </summary>
        private string health = string.Empty;
        private string protocol = string.Empty;
        private string current = string.Empty;
        private string status = string.Empty;
        private string source = string.Empty;
        private string target = string.Empty;
        private string rank = string.Empty;
        private string service = string.Empty;

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { propertyChanged += value; } remove { propertyChanged -= value; } }

        /// <summary>
        /// Binding to target for Property Grid
        /// </summary>
        [Browsable(false)]
        public Types.VFO Bind
        {
            get
            {
                return vfo;
            }

            set
            {
                vfo = value;
            }
        }

        #endregion

        #region Feed

        [DisplayName("Status")]
        [Category("Summary")]
        [Description("VFO operating status")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [PropertyOrder(1)]
        public string Status
        {
            get
            {
                // Falls back to the radio-wide status when the VFO has none of its own.
                return string.IsNullOrEmpty(Bind.Status) ? Bind.Radio.Status : Bind.Status;
            }
        }

        [DisplayName("Current")]
        [Category("Summary")]
        [Description("Current frequency")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [PropertyOrder(2)]
        public string Current
        {
            get
            {
                return format.Hertz(Bind.Current.Hertz);
            }
        }

        [DisplayName("Source")]
        [Category("Summary")]
        [Description("Source label")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [PropertyOrder(3)]
        public string Source
        {
            get
            {
                // The formatter must match the VFO protocol before the non-voice branch formats a
                // system ID.
                if (format.Protocol != Bind.Protocol)
                {
                    format = Factory.Format(Bind.Protocol, Bind.Radio.Store);
                }

                // For non-voice roles the source column names the system: its label if it has one,
                // else the formatted system ID.
                if (Bind.Role != Roles.Voice)
                {
                    if (Bind.Current == null || Bind.Current.Site == null || Bind.Current.Site.System == null)
                    {
                        return string.Empty;
                    }

                    if (!string.IsNullOrEmpty(Bind.Current.Site.System.Label))
                    {
                        return Bind.Current.Site.System.Label;
                    }

                    if (format.Protocol != Bind.Protocol)
                    {
                        format = Factory.Format(Bind.Protocol, Bind.Radio.Store);
                    }

                    return format.System(Bind.Current.Site.System.ID);
                }

                if (Bind.Current == null || Bind.Current.Source == null)
                {
                    return string.Empty;
                }

                // For voice, the radio store's Tags flag chooses between the caller's tag and its
                // label. An empty choice falls through to the numeric user ID.
                string source = Bind.Radio.Store.Tags ? Bind.Current.Source.Tag : Bind.Current.Source.Label;

                if (!string.IsNullOrEmpty(source))
                {
                    return source;
                }

                // The caller's own system protocol drives formatting here, not the VFO protocol.
                if (format.Protocol != Bind.Current.Source.System.Protocol)
                {
                    format = Factory.Format(Bind.Current.Source.System.Protocol, Bind.Radio.Store);
                }

                return format.User(Bind.Current.Source.ID);
            }
        }

        [DisplayName("Target")]
        [Category("Summary")]
        [Description("Target label")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [PropertyOrder(4)]
        public string Target
        {
            get
            {
                if (Bind.Role == Roles.Voice)
                {
                    if (Bind.Current == null || Bind.Current.Targets.Count == 0)
                    {
                        return string.Empty;
                    }

                    Address tgt = null;

                    // The container factory fills tgt with the single address to show for the
                    // call, even if the call has several targets.
                    Bind.Current.Site.System.Store.Container.Factory.Target(Bind.Current, out tgt);

                    string target = Bind.Radio.Store.Tags ? tgt.Tag : tgt.Label;

                    if (!string.IsNullOrEmpty(target))
                    {
                        return target;
                    }

                    if (format.Protocol != tgt.System.Protocol)
                    {
                        format           = Factory.Format(tgt.System.Protocol, Bind.Radio.Store);
                    }

                    // Users and groups are formatted differently from the same ID. Any other
                    // address type shows nothing.
                    if (tgt is Types.User)
                    {
                        return format.User(tgt.ID);
                    }

                    if (tgt is Types.Group)
                    {
                        return format.Group(tgt.ID);
                    }

                    return string.Empty;
                }
                else if (Bind.Current != null && Bind.Current.Site != null)
                {
                    // For non-voice roles the target column names the site: its label if set, else
                    // the formatted site ID.
                    if (!string.IsNullOrEmpty(Bind.Current.Site.Label))
                    {
                        return Bind.Current.Site.Label;
                    }

                    return format.Site(Bind.Current.Site.ID);
                }

                return string.Empty;
            }
        }

        [DisplayName("Rank")]
        [Category("Summary")]
        [Description("Aggregate rank")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [PropertyOrder(5)]
        public string Rank
        {
            get
            {
                // Parked takes priority over the rank value. A rank of 0 shows "N/A".
                if (Bind.Parked == true)
                {
                    return "Parked";
                }

                if (Bind.Current.Rank == 0)
                {
                    return "N/A";
                }

                if (Bind.Current.Service == Services.Private ||
                    Bind.Current.Service == Services.General ||
                    Bind.Current.Service == Services.Global ||
                    Bind.Current.Service == Services.Unknown)
                {
                    // Health is rounded half up before being printed. For example, 72.6 + 0.5 =
                    // 73.1, which truncates to 73.
                    return string.Format("Unknown service code: {0} at {1}", Bind.Current.Rank, (int)(Bind.Health + 0.5f));
                }

                return Bind.Current.Rank.ToString();
            }
        }

        [DisplayName("Window")]
        [Category("Summary")]
        [Description("Fine tuning estimate")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [PropertyOrder(6)]
        public int Window
        {
            get
            {
                // The cast truncates toward zero, so -3.8 shows as -3. RSSI below does the same,
                // so -42.9 dBFS shows as -42.
                return (int)Bind.Window;
            }
        }

        [DisplayName("RSSI")]
        [Category("Summary")]
        [Description("Received Signal Strength in decibels dBFS")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [PropertyOrder(7)]
        public int RSSI
        {
            get
            {
                return (int)Bind.RSSI;
            }
        }

        [DisplayName("Protocol")]
        [Category("Summary")]
        [Description("Protocol")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [PropertyOrder(8)]
        public string Protocol
        {
            get
            {
                // Shown only for a signal VFO that is not discovering and is decoding something.
                // Otherwise the column is blank.
                if (Bind.Role == Roles.Signal)
                {
                    if (Bind.Discover == false && Bind.Health > 0)
                    {
                        return Bind.Protocol.ToString();
                    }
                }

                return string.Empty;
            }
        }

        [DisplayName("Health")]
        [Category("Summary")]
        [Description("Decode rate")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [PropertyOrder(9)]
        public string Health
        {
            get
            {
                if (Bind.Role != Roles.Signal)
                {
                    return string.Empty;
                }

                // One decimal place in the current culture, so 87.26 shows as "87.3".
                return Bind.Health.ToString("F1");
            }
        }

        [DisplayName("Decode")]
        [Category("Summary")]
        [Description("Decode rate")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [PropertyOrder(10)]
        public int Decode
        {
            get
            {
                if (Bind.Role != Roles.Signal)
                {
                    return 0;
                }

                // The same health value as Health, truncated to an integer, for example 87.9
                // becomes 87.
                return (int)Bind.Health;
            }
        }

        #endregion

        #region Interface

        public string Service
        {
            get
            {
                if (Bind.Current == null)
                {
                    return string.Empty;
                }

                return Bind.Current.Service.ToString();
            }
        }

        /// <summary>
        /// Display color
        /// </summary>
        public Color Color
        {
            get
            {
                // A signal exactly at squelch counts as open and shows DodgerBlue.
                return Bind.RSSI < Bind.Squelch ? Color.Beige : Color.DodgerBlue;
            }
        }

        #endregion

        /// <summary>
        /// The VFO must be assigned first, because every getter reads Bind.
        /// </summary>
        public Summary(Types.VFO bind, bool init = false)
        {
            this.Bind = bind;

            Bind.Changed += Changed;
            Bind.Removed += Removed;
            format = Factory.Format(Bind.Protocol, bind.Radio.Store);
            protocol = Protocol;
            health = Health;
            rssi = Bind.RSSI;
            window = Bind.Window;
            current = Current;
            // Snapshots the VFO's own status rather than the Status property. Changed compares the
            // same raw value, so a change only in the radio fallback raises nothing.
            status = Bind.Status;
            source = Source;
            target = Target;
            rank = Rank;
        }

        /// <summary>
        /// Calling it twice does nothing after the first time, because Bind is null by then.
        /// </summary>
        public void Dissolve()
        {
            if (Bind == null)
            {
                return;
            }

            // Unsubscribing releases the VFO's references to this object, so it stops receiving
            // updates.
            Bind.Changed -= Changed;
            Bind.Removed -= Removed;
            Bind = null;
        }

        #region Events

        /// <summary>
        /// Each block compares, notifies and then stores the new value. If the store came first,
        /// the comparison would never see a difference.
        /// </summary>
        void Changed(Types.VFO bind, string hint)
        {
            if (propertyChanged != null)
            {
                if (rssi != bind.RSSI)
                {
                    // Color depends on RSSI, so both are announced together.
                    propertyChanged.Invoke(this, new PropertyChangedEventArgs("Color"));
                    propertyChanged.Invoke(this, new PropertyChangedEventArgs("RSSI"));
                    rssi = bind.RSSI;
                }

                if (window != bind.Window)
                {
                    propertyChanged.Invoke(this, new PropertyChangedEventArgs("Window"));
                    window = bind.Window;
                }

                // The string getters are evaluated once to compare and again to store. Source and
                // Target may rebuild the formatter during either call.
                if (health != Health)
                {
                    propertyChanged.Invoke(this, new PropertyChangedEventArgs("Health"));
                    health = Health;
                }

                if (protocol != Protocol)
                {
                    propertyChanged.Invoke(this, new PropertyChangedEventArgs("Protocol"));
                    protocol = Protocol;
                }

                if (current != Current)
                {
                    propertyChanged.Invoke(this, new PropertyChangedEventArgs("Current"));
                    current = Current;
                }

                if (status != bind.Status)
                {
                    propertyChanged.Invoke(this, new PropertyChangedEventArgs("Status"));
                    status = bind.Status;
                }

                if (source != Source)
                {
                    propertyChanged.Invoke(this, new PropertyChangedEventArgs("Source"));
                    source = Source;
                }

                if (target != Target)
                {
                    propertyChanged.Invoke(this, new PropertyChangedEventArgs("Target"));
                    target = Target;
                }

                if (rank != Rank)
                {
                    propertyChanged.Invoke(this, new PropertyChangedEventArgs("Rank"));
                    rank = Rank;
                }

                if (service != Service)
                {
                    propertyChanged.Invoke(this, new PropertyChangedEventArgs("Service"));
                    service = Service;
                }
            }
        }

        /// <summary>
        /// A removed VFO triggers the same detach path as an explicit Dissolve.
        /// </summary>
        void Removed(Types.VFO sender, string hint)
        {
            Dissolve();
        }

        #endregion
    }
}
