/*
 * Wraps a bound talk group record (Bind) as a set of attributed properties that a property sorter
 * and grid can display and edit. Most setters write straight through to Bind and then call
 * Bind.fireChanged with the property's name. Bind's Changed event comes back through
 * Changed_Delegate, which turns it into PropertyChanged plus the public Changed action. Bind's
 * Removed event fires the Removed action and then Dissolve, which detaches from Bind. GridGroups
 * connects a UI.Grid to this row type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using DevAge.ComponentModel;
using DevAge.Drawing;
using DevAge.Text.FixedLength;
using UI;
using Types;
using ContentAlignment = DevAge.Drawing.ContentAlignment;

namespace Format
{
  /// <summary>
  /// The PropertySorter converter lets the PropertyOrder numbers below decide the display order of
  /// these properties.
  /// </summary>
  [TypeConverter(typeof(PropertySorter))]
  public class GroupAnalog : Group, INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    [PropertyOrder((int)1), ReadOnly(false), Category("Info"), Description("Talk group address"), DisplayName("ID"), Width((int)64),
     Alignment(ContentAlignment.MiddleRight)]
    public string ID { get { return Format.Group(Bind.ID); } set { setID(value); } }
    [PropertyOrder((int)2), Category("Info"), Description("Descriptive label"), DisplayName("Label"), Width((int)128), Alignment(ContentAlignment.MiddleLeft)]
    public string Label
    {
      get { return Bind.Label; }
      set
      {
        // Comparing first means re-entering the same text raises no change notification. The
        // string comparison is by value, so an equal but separate string is also ignored.
        if (Bind.Label != value)
        {
          Bind.Label = value;
          Bind.fireChanged("Label");
        }
      }
    }
    [PropertyOrder(3), DisplayName("Tag"), Category("Info"), Description("Terse scanner friendly label"), Width((int)64), Alignment(ContentAlignment.MiddleLeft)]
    public string Tag { get { return Bind.Tag; } set { if (Bind.Tag != value) { Bind.Tag = value; Bind.fireChanged("Tag"); } } }
    [PropertyOrder(4), Category("Info"), Description("Use"), DisplayName("Use"), Width((int)64), Alignment(ContentAlignment.MiddleLeft)]
    public string Use { get { return Bind.Use; } set { if (Bind.Use != value) { Bind.Use = value; Bind.fireChanged("Use"); } } }

    [PropertyOrder(5), Category("Info"), Description("Free form text"), DisplayName("Notes"), Width((int)128), HiddenAttribute(true),
     Alignment(ContentAlignment.MiddleLeft)]
    public string Notes { get { return Bind.Notes; } set { if (Bind.Notes != value) { Bind.Notes = value; Bind.fireChanged("Notes"); } } }

    [PropertyOrder(6), Category("Info"), Description("RGB Color Value"), DisplayName("Color"), Width((int)80)]
    public Color Color
    {
      // The colour is stored on Bind as a single integer and rebuilt with Options.FromRGB when
      // read.
      get { return Options.FromRGB(Bind.Color); }
      // The ARGB integer is compared rather than the Color, so two colours with the same
      // components count as unchanged. For example, opaque red gives ToArgb() = -65536.
      set { var integer = value.ToArgb(); if (Bind.Color != integer) { Bind.Color = integer; Bind.fireChanged("Color"); } }
    }

    [PropertyOrder(7), Category("Listen"), Description("Listening rank"), DisplayName("Rank"), Width((int)48), Alignment(ContentAlignment.MiddleRight)]
    public short Rank { get { return Bind.Rank; } set { if (Bind.Rank != value) { Bind.Rank = value; Bind.fireChanged("Rank"); } } }
    [PropertyOrder(8), Category("Listen"), Description("Locked from listening"), DisplayName("Lockout"), Width((int)48), Alignment(ContentAlignment.MiddleCenter)]
    public bool Lockout { get { return Bind.Lockout; } set { if (Bind.Lockout != value) { Bind.Lockout = value; Bind.fireChanged("Lockout"); } } }
    [PropertyOrder(9), Category("Info"), Description("Hide from history"), DisplayName("Hide"), Width((int)48), Alignment(ContentAlignment.MiddleCenter)]
    public bool Hide { get { return Bind.Hide; } set { if (Bind.Hide != value) { Bind.Hide = value; Bind.fireChanged("Hide"); } } }
    [PropertyOrder(10), Category("Info"), Description("Ignore changes on import"), DisplayName("Ignore"), Width((int)48), Alignment(ContentAlignment.MiddleCenter)]
    public bool Ignore { get { return Bind.Ignore; } set { if (Bind.Ignore != value) { Bind.Ignore = value; Bind.fireChanged("Ignore"); } } }

    [Category("Annunciation"), Description("Alert on a voice or data call"), DisplayName("Calls"), Width((int)64), Alignment(ContentAlignment.MiddleCenter)]
    public Annunciators Calls { get { return Bind.Calls; } set { Bind.Calls = value; Bind.fireChanged("Calls"); } }
    [Category("Annunciation"), Description("Alert on a voice or data call"), DisplayName("Joins"), Width((int)64), Alignment(ContentAlignment.MiddleCenter)]
    public Annunciators Joins { get { return Bind.Joins; } set { Bind.Joins = value; Bind.fireChanged("Joins"); } }
    [Category("Annunciation"), Description("Alert on a denial or busy"), DisplayName("Denials"), Width((int)64), Alignment(ContentAlignment.MiddleCenter)]
    public Annunciators Denials { get { return Bind.Denials; } set { Bind.Denials = value; Bind.fireChanged("Denials"); } }
    [Category("Annunciation"), Description("Alert on an emergency button or call"), DisplayName("Emergencies"), Width((int)64), Alignment(ContentAlignment.MiddleCenter)]
    public Annunciators Emergencies { get { return Bind.Emergencies; } set { Bind.Emergencies = value; Bind.fireChanged("Emergencies"); } }

    [PropertyOrder(10), Category("Stats"), Description("First Seen"), DisplayName("First"), Width((int)48), ReadOnly(true), Alignment(ContentAlignment.MiddleRight)]
    public string First { get { return  Format.Stamp(Bind.First, Grid); } }
    [PropertyOrder(11), Category("Stats"), Description("Last Seen"), DisplayName("Last"), Width((int)48), ReadOnly(true), Alignment(ContentAlignment.MiddleRight)]
    public string Last { get { return Format.Stamp(Bind.Last, Grid); } }
    [PropertyOrder(12), Category("Stats"), Description("Number of hits"), DisplayName("Hits"), Width((int)64), ReadOnly(true), Alignment(ContentAlignment.MiddleRight)]
    public string Hits { get { return Bind.Hits.ToString("#:##0"); } }

    [Category("Stats"), Description("voice traffic"), DisplayName("Voice"), Width((int)64), ReadOnly(true), Alignment(ContentAlignment.MiddleCenter)]
    public bool Voice { get { return (Bind.Mask & 0x0002) != 0; } }
    [Category("Stats"), Description("Data traffic"), DisplayName("Data"), Width((int)64), ReadOnly(true), Alignment(ContentAlignment.MiddleCenter)]
    public bool Data { get { return (Bind.Mask & 0x0200) != 0; } }

    [Category("Stats"), Description("Secure voice"), DisplayName("Secure"), Width((int)64), ReadOnly(true), Alignment(ContentAlignment.MiddleCenter)]
    public bool Secure { get { return (Bind.Mask & 0x0004) != 0; } }
    [PropertyOrder(13), Category("Stats"), Description("Patched to above \"super\" group"), DisplayName("Super"), Width((int)128), ReadOnly(true), Alignment(ContentAlignment.MiddleCenter)]
    public string Super { get { return (Bind.Super != null) ? ((string.IsNullOrEmpty(Bind.Super.Label)) ? Format.Group(Bind.Super.ID) : Bind.Super.Label) : string.Empty; } }
    [PropertyOrder(14), Category("Stats"), Description("Number of talk groups patched to this talk group"), DisplayName("Patches"), Width((int)56), ReadOnly(true), Alignment(ContentAlignment.MiddleRight)]
    public int Patches { get { return Bind.Patches.Count; } }
    /// <summary>
    /// Subscribes to Bind's events. Dissolve must be called later to remove these handlers, or Bind
    /// keeps holding this wrapper.
    /// </summary>
    public GroupAnalog(Types.Group group, bool grid = false, bool recursive = false) : base(group, grid, recursive)
    {
      Bind.Changed += Changed_Delegate;
      Bind.Removed += Removed_Delegate;
    }
    /// <summary>
    /// Public callbacks, in addition to PropertyChanged, that receive this wrapper and the property
    /// name. Dissolve clears both.
    /// </summary>
    public global::System.Action<GroupAnalog, string> Changed, Removed;
    private void Changed_Delegate(Types.Group group, string property)
    {
      // Each handler is copied to a local before the null check, so an unsubscribe between the
      // check and the call cannot cause a null invocation.
      var changed = PropertyChanged;
      if (changed != null) { changed(this, new PropertyChangedEventArgs(property)); }
      var changed_action = Changed;
      if (changed_action != null) { changed_action(this, property); }
    }
    private void Removed_Delegate(Types.Group group, string property)
    {
      var removed_action = Removed;
      // Removed must be invoked before Dissolve, because Dissolve sets Removed to null.
      if (removed_action != null) { removed_action(this, property); }
      Dissolve();
    }
    public override void Dissolve()
    {
      // A second call finds Bind null and returns early, so repeated Dissolve calls are harmless.
      // PropertyChanged subscribers are not cleared here.
      if (Bind != null) { Bind.Changed -= Changed_Delegate; Bind.Removed -= Removed_Delegate; }
      else return;
      Bind = null;
      Changed = null;
      Removed = null;
    }
  }
  public class GridGroups : Format.Grid
  {
    /// <summary>
    /// Hands the base grid the GroupAnalog type together with the UI grid it works on.
    /// </summary>
    public GridGroups(UI.Grid grid) : base(typeof(Format.GroupAnalog), grid) { }
  }
}
