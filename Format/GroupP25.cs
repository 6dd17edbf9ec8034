/*
 * Wraps one bound talk-group record as a row object with typed, attributed properties for editing
 * and display in a grid. The string and scalar setters write through to Bind only when the value
 * differs, then call Bind.fireChanged with the property's own name. The constructor subscribes
 * _Changed and _Removed to the record's Changed and Removed delegates. Those handlers relay each
 * event outward through PropertyChanged and this wrapper's own Changed and Removed. Dissolve
 * reverses the subscription, and GridGroupsP25 builds a grid whose row type is GroupP25.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms.VisualStyles;
using DevAge.Text;
using FixedLength = DevAge.Text.FixedLength;
using DevAge.Text.FixedLength;
using SourceGrid.Cells.Editors;
namespace Format {
    /// <summary>
    /// PropertySorter is the type converter, and the PropertyOrder numbers on the members are the
    /// sort keys it can use to order them.
    /// </summary>
    [TypeConverter(typeof(PropertySorter))]
    public class GroupP25 : Group, INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Outward callbacks that receive this wrapper instead of the underlying record. Both are
        /// cleared by Dissolve, so handlers attached here do not outlive the binding.
        /// </summary>
        public Action<GroupP25,string> Changed;
        public Action<GroupP25,string> Removed;
        /// <summary>
        /// Removed listeners run before Dissolve, so they still see Bind set and the handlers still
        /// attached; only afterwards are the subscriptions dropped and Bind nulled.
        /// </summary>
        void _Removed(Types.Group origin,string field) {
            Removed?.Invoke(this,field);
            Dissolve();
        }
        /// <summary>
        /// The record's field name becomes the PropertyChangedEventArgs name, so binding code
        /// refreshes the property of the same name; it works only while field names and property
        /// names stay identical.
        /// </summary>
        void _Changed(Types.Group origin,string field) {
            PropertyChanged?.Invoke(this,new PropertyChangedEventArgs(field));
            Changed?.Invoke(this,field);
        }

        [Category("Info")]
        [PropertyOrder(1)]
        [Width(64)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
        [ReadOnly(false)]
        [DisplayName("ID")]
        [Description("Talk group address")]
        public string ID {
            // Reads go through Format.Group, but writes are handed to setID, so the text a user
            // types is not stored directly.
            get { return Format.Group(Bind.ID); }
            set { setID(value); }
        }
        [Category("Info")]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleLeft)]
        [Width(128)]
        [DisplayName("Label")]
        [Description("Descriptive label")]
        [PropertyOrder(2)]
        public string Label {
            get { return Bind.Label; }
            set {
                // The inequality check keeps a redundant assignment from raising a change notice.
                // Label, Tag, Use and Notes all follow this pattern.
                if(Bind.Label != value) {
                    Bind.Label=value;
                    // The literal must stay equal to the property name, because _Changed forwards
                    // the field name unchanged as the property name.
                    Bind.fireChanged("Label");
                }
            }
        }
        [Category("Info")]
        [PropertyOrder(3)]
        [Width(64)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleLeft)]
        [DisplayName("Tag")]
        [Description("Terse scanner friendly label")]
        public string Tag {
            get { return Bind.Tag; }
            set {
                if(Bind.Tag != value) {
                    Bind.Tag=value;
                    Bind.fireChanged("Tag");
                }
            }
        }
        [Category("Info")]
        [PropertyOrder(4)]
        [Width(64)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleLeft)]
        [DisplayName("Use")]
        [Description("Use")]
        public string Use {
            get { return Bind.Use; }
            set {
                if(Bind.Use != value) {
                    Bind.Use = value;
                    Bind.fireChanged("Use");
                }
            }
        }
        [Category("Info")]
        [PropertyOrder(5)]
        [Width(128)]
        [Hidden(true)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleLeft)]
        [DisplayName("Notes")]
        [Description("Free form text")]
        public string Notes {
            get { return Bind.Notes; }
            set {
                if(Bind.Notes != value) {
                    Bind.Notes=value;
                    Bind.fireChanged("Notes");
                }
            }
        }
        [PropertyOrder(6)]
        [Category("Info")]
        [DisplayName("Color")]
        [Description("RGB Color Value")]
        [Width(80)]
        public Color Color {
            get { return Options.FromRGB(Bind.Color); }
            // ToArgb packs alpha with the colour channels, so Color.Red is stored as 0xFFFF0000.
            // Two colours with equal RGB but different alpha compare unequal and trigger a notice.
            set { int col=value.ToArgb(); if(Bind.Color != col) { Bind.Color=col; Bind.fireChanged("Color"); } }
        }
        [Category("Listen")]
        [Width(48)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
        [DisplayName("Rank")]
        [Description("Listening rank")]
        [PropertyOrder(7)]
        public short Rank {
            get { return Bind.Rank; }
            set { if(Bind.Rank != value) { Bind.Rank=value; Bind.fireChanged("Rank"); } }
        }
        [Category("Listen")]
        [Width(48)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleCenter)]
        [DisplayName("Lockout")]
        [Description("Locked from listening")]
        [PropertyOrder(8)]
        public bool Lockout {
            get { return Bind.Lockout; }
            set { if(Bind.Lockout != value) { Bind.Lockout=value; Bind.fireChanged("Lockout"); } }
        }
        [Category("Info")]
        [Width(48)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleCenter)]
        [DisplayName("Hide")]
        [Description("Hide from history")]
        [PropertyOrder(9)]
        public bool Hide {
            get { return Bind.Hide; }
            set { if(Bind.Hide != value) { Bind.Hide=value; Bind.fireChanged("Hide"); } }
        }
        [Category("Info")]
        [Width(48)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleCenter)]
        [DisplayName("Ignore")]
        [Description("Ignore changes on import")]
        [PropertyOrder(10)]
        public bool Ignore {
            get { return Bind.Ignore; }
            set { if(Bind.Ignore != value) { Bind.Ignore=value; Bind.fireChanged("Ignore"); } }
        }

        [DisplayName("Calls")]
        [Description("Alert on a voice or data call")]
        [Category("Annunciation")]
        [Width(64)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleCenter)]
        public Types.Annunciators Calls { get { return Bind.Calls; } set { Bind.Calls=value; Bind.fireChanged("Calls"); } }
        [DisplayName("Joins")]
        [Description("Alert on a voice or data call")]
        [Category("Annunciation")]
        [Width(64)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleCenter)]
        public Types.Annunciators Joins { get { return Bind.Joins; } set { Bind.Joins=value; Bind.fireChanged("Joins"); } }
        [DisplayName("Denials")]
        [Description("Alert on a denial or busy")]
        [Category("Annunciation")]
        [Width(64)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleCenter)]
        public Types.Annunciators Denials { get { return Bind.Denials; } set { Bind.Denials=value; Bind.fireChanged("Denials"); } }
        [DisplayName("Emergencies")]
        [Description("Alert on an emergency button or call")]
        [Category("Annunciation")]
        [Width(64)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleCenter)]
        public Types.Annunciators Emergencies { get { return Bind.Emergencies; } set { Bind.Emergencies=value; Bind.fireChanged("Emergencies"); } }

        [DisplayName("First")]
        [ReadOnly(true)]
        [Category("Stats")]
        [PropertyOrder(10)]
        [Width(64)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
        [Description("First Seen")]
        public string First { get { return Format.Stamp(Bind.First, Grid); } }
        [DisplayName("Last")]
        [ReadOnly(true)]
        [Category("Stats")]
        [PropertyOrder(11)]
        [Width(48)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
        [Description("Last Seen")]
        public string Last { get { return Format.Stamp(Bind.Last, Grid); } }
        [PropertyOrder(12)]
        [DisplayName("Hits")]
        [ReadOnly(true)]
        [Category("Stats")]
        [Width(64)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
        [Description("Number of hits")]
        public string Hits { get { return Bind.Hits.ToString(); } }

        [DisplayName("FDMA")]
        [ReadOnly(true)]
        [Category("Stats")]
        [Width(64)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleCenter)]
        [Description("FDMA Voice")]
        public bool FDMA { get { return ((Bind.Mask & (ushort)Types.P25.FDMA)!=0); } }
        [DisplayName("Data")]
        [ReadOnly(true)]
        [Category("Stats")]
        [Width(64)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleCenter)]
        [Description("Data traffic")]
        public bool Data { get { return ((Bind.Mask & (ushort)Types.P25.Data)!=0); } }
        [DisplayName("TDMA")]
        [ReadOnly(true)]
        [Category("Stats")]
        [Width(64)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleCenter)]
        [Description("TDMA digital voice")]
        public bool TDMA { get { ushort tdma=(ushort)(Types.P25.TDMA1|Types.P25.TDMA2); return ((Bind.Mask & tdma)!=0); } }
        [DisplayName("Secure")]
        [ReadOnly(true)]
        [Category("Stats")]
        [Width(64)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleCenter)]
        [Description("Secure voice")]
        public bool Secure { get { return ((Bind.Mask & (ushort)Types.P25.Secure)!=0); } }

        [DisplayName("Super")]
        [ReadOnly(true)]
        [Category("Stats")]
        [PropertyOrder(13)]
        [Width(128)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleCenter)]
        [Description("Patched to above \"super\" group")]
        public string Super { get { if(Bind.Super != null) return String.IsNullOrEmpty(Bind.Super.Label)?Format.Group(Bind.Super.ID):Bind.Super.Label; return String.Empty; } }
        [DisplayName("Patches")]
        [ReadOnly(true)]
        [Category("Stats")]
        [PropertyOrder(14)]
        [Width(56)]
        [FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
        [Description("Number of talk groups patched to this talk group")]
        public int Patches { get { return Bind.Patches.Count; } }

        /// <summary>
        /// Bind is read right after the base constructor runs, so that constructor must leave it
        /// set. Each new wrapper adds its own delegate pair to the record, so one record can feed
        /// several wrappers.
        /// </summary>
        public GroupP25(Types.Group group,bool grid=false,bool recursive=false):base(group,grid,recursive) { Bind.Changed = (Bind.Changed+(new Action<Types.Group,string>(_Changed))); Bind.Removed = (Bind.Removed+(new Action<Types.Group,string>(_Removed))); }
        /// <summary>
        /// Removing a newly created delegate works because delegate equality compares target and
        /// method, so it matches the one added in the constructor for this instance. The null check
        /// lets a second call skip the unsubscription without throwing.
        /// </summary>
        public override void Dissolve() { if(Bind!=null) { Bind.Changed = (Bind.Changed-new Action<Types.Group,string>(_Changed)); Bind.Removed = (Bind.Removed-new Action<Types.Group,string>(_Removed)); }; Changed=null; Removed=null; Bind=null; }
    }
    public class GridGroupsP25 : Grid {
        /// <summary>
        /// Hands GroupP25 to the base Grid as the row type, along with the UI grid it wraps.
        /// </summary>
        public GridGroupsP25(UI.Grid Grid):base(typeof(GroupP25),Grid) { }
    }
}
