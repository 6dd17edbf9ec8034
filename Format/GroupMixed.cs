/*
 * Adapts a bound Types.Group, held in Bind, into a row object for grids and property panels. The
 * attributes on each property set its category, column width, alignment, order and whether it can
 * be edited. Getters read straight from the bound group. Editable setters write back to it and
 * call Bind.fireChanged with the matching Module name. The constructor subscribes to the group's
 * Changed and Removed events. OnChanged re-raises a change as PropertyChanged and then as the
 * Changed delegate. OnRemoved notifies through Removed and then calls Dissolve, which unhooks
 * everything and drops Bind.
 */
using Types;

using System;

using System.Drawing;

using System.ComponentModel;


using DevAge.Drawing;

using DevAge.Text.FixedLength;

namespace Format
  {
  [TypeConverter (typeof (PropertySorter))]
  public class GroupMixed : Group, INotifyPropertyChanged
    {
    #region Public Events
    /// <summary>
    /// These are public delegate fields, not events, so any holder can overwrite them rather than
    /// add to them; Dissolve sets both to null.
    /// </summary>
    public Action<GroupMixed, string> Changed;
    public Action<GroupMixed, string> Removed;

    /// <summary>
    /// Hides the base class's PropertyChanged event, and only OnChanged raises this one.
    /// </summary>
    public new event PropertyChangedEventHandler PropertyChanged;
    #endregion

    #region Public Properties
    [Category ("Info")]
    [DisplayName ("ID")]
    [Description ("Talk group address")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleRight)]
    [Width (64)]
    [ReadOnly (false)]
    [PropertyOrder (1)]
    public string ID
      {
      // Shows the stored ID through Format.Group; assignments pass the raw string to setID instead
      // of writing Bind.ID here.
      get {return Format.Group (Bind.ID);}
      set {setID (value);}
      }


    [Category ("Info")]
    [DisplayName ("Label")]
    [Description ("Descriptive label")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleLeft)]
    [Width (128)]
    [PropertyOrder (2)]
    public string Label
      {
      get {return Bind.Label;}
      set
        {
        // Comparing before writing means assigning the current value changes nothing and fires no
        // change notification; the Tag, Use, Notes, Rank, Lockout, Hide and Ignore setters follow
        // the same pattern.
        if (Bind.Label != value)
          {
          Bind.Label = value;
          Bind.fireChanged (Module.Label);
          }
        }
      }


    [Category ("Info")]
    [DisplayName ("Tag")]
    [Description ("Terse scanner friendly label")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleLeft)]
    [Width (64)]
    [PropertyOrder (3)]
    public string Tag
      {
      get {return Bind.Tag;}
      set
        {
        if (Bind.Tag != value)
          {
          Bind.Tag = value;
          Bind.fireChanged (Module.Tag);
          }
        }
      }


    [Category ("Info")]
    [DisplayName ("Use")]
    [Description ("Use")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleLeft)]
    [Width (64)]
    [PropertyOrder (4)]
    public string Use
      {
      get {return Bind.Use;}
      set
        {
        if (Bind.Use != value)
          {
          Bind.Use = value;
          Bind.fireChanged (Module.Use);
          }
        }
      }


    [Category ("Info")]
    [DisplayName ("Notes")]
    [Description ("Free form text")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleLeft)]
    [Width (128)]
    [Hidden (true)]
    [PropertyOrder (5)]
    public string Notes
      {
      get {return Bind.Notes;}
      set
        {
        if (Bind.Notes != value)
          {
          Bind.Notes = value;
          Bind.fireChanged (Module.Notes);
          }
        }
      }

    [Category ("Info")]
    [DisplayName ("Color")]
    [Description ("RGB Color Value")]
    [Width (80)]
    [PropertyOrder (6)]
    public Color Color
      {
      get {return Options.FromRGB (Bind.Color);}
      set
        {
        // The group stores the color as an ARGB int, so the comparison is on that int; the getter
        // turns it back into a Color through Options.FromRGB.
        int color = value.ToArgb();
        if (Bind.Color != color)
          {
          Bind.Color = color;
          Bind.fireChanged (Module.Color);
          }
        }
      }


    [Category ("Listen")]
    [DisplayName ("Rank")]
    [Description ("Listening rank")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleRight)]
    [Width (48)]
    [PropertyOrder (7)]
    public short Rank
      {
      get {return Bind.Rank;}
      set
        {
        if (Bind.Rank != value)
          {
          Bind.Rank = value;
          Bind.fireChanged (Module.Rank);
          }
        }
      }


    [Category ("Listen")]
    [DisplayName ("Lockout")]
    [Description ("Locked from listening")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleCenter)]
    [Width (48)]
    [PropertyOrder (8)]
    public bool Lockout
      {
      get {return Bind.Lockout;}
      set
        {
        if (Bind.Lockout != value)
          {
          Bind.Lockout = value;
          Bind.fireChanged (Module.Lockout);
          }
        }
      }


    [Category ("Info")]
    [DisplayName ("Hide")]
    [Description ("Hide from history")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleCenter)]
    [Width (48)]
    [PropertyOrder (9)]
    public bool Hide
      {
      get {return Bind.Hide;}
      set
        {
        if (Bind.Hide != value)
          {
          Bind.Hide = value;
          Bind.fireChanged (Module.Hide);
          }
        }
      }


    [Category ("Info")]
    [DisplayName ("Ignore")]
    [Description ("Ignore changes on import")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleCenter)]
    [Width (48)]
    [PropertyOrder (10)]
    public bool Ignore
      {
      get {return Bind.Ignore;}
      set
        {
        if (Bind.Ignore != value)
          {
          Bind.Ignore = value;
          Bind.fireChanged (Module.Ignore);
          }
        }
      }


    [Category ("Annunciation")]
    [DisplayName ("Calls")]
    [Description ("Alert on a voice or data call")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleCenter)]
    [Width (64)]
    public Annunciators Calls
      {
      get {return Bind.Calls;}
      set
        {
        // Unlike the Info and Listen setters, the annunciator setters do not compare first, so
        // every assignment calls fireChanged even when the value is the same.
        Bind.Calls = value;
        Bind.fireChanged (Module.Calls);
        }
      }


    [Category ("Annunciation")]
    [DisplayName ("Joins")]
    [Description ("Alert on a voice or data call")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleCenter)]
    [Width (64)]
    public Annunciators Joins
      {
      get {return Bind.Joins;}
      set
        {
        Bind.Joins = value;
        Bind.fireChanged (Module.Joins);
        }
      }


    [Category ("Annunciation")]
    [DisplayName ("Denials")]
    [Description ("Alert on a denial or busy")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleCenter)]
    [Width (64)]
    public Annunciators Denials
      {
      get {return Bind.Denials;}
      set
        {
        Bind.Denials = value;
        Bind.fireChanged (Module.Denials);
        }
      }


    [Category ("Annunciation")]
    [DisplayName ("Emergencies")]
    [Description ("Alert on an emergency button or call")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleCenter)]
    [Width (64)]
    public Annunciators Emergencies
      {
      get {return Bind.Emergencies;}
      set
        {
        Bind.Emergencies = value;
        Bind.fireChanged (Module.Emergencies);
        }
      }


    [Category ("Stats")]
    [DisplayName ("First")]
    [Description ("First Seen")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleRight)]
    [ReadOnly (true)]
    [Width (48)]
    [PropertyOrder (10)]
    public string First
      {get {return this.Format.Stamp (Bind.First, this.Grid);}}


    [Category ("Stats")]
    [DisplayName ("Last")]
    [Description ("Last Seen")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleRight)]
    [ReadOnly (true)]
    [Width (48)]
    [PropertyOrder (11)]
    public string Last
      {get {return this.Format.Stamp (Bind.Last, this.Grid);}}


    [Category ("Stats")]
    [DisplayName ("Hits")]
    [Description ("Number of hits")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleRight)]
    [ReadOnly (true)]
    [Width (64)]
    [PropertyOrder (12)]
    public string Hits
      {get {return Bind.Hits.ToString ();}}


    [Category ("Stats")]
    [DisplayName ("Analog")]
    [Description ("Analog voice")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleCenter)]
    [ReadOnly (true)]
    [Width (64)]
    public bool Analog
      {get {return (Bind.Mask & 2) != 0;}}


    [Category ("Stats")]
    [DisplayName ("Data")]
    [Description ("Data traffic")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleCenter)]
    [ReadOnly (true)]
    [Width (64)]
    public bool Data
      {get {return (Bind.Mask & 512) != 0;}}


    [Category ("Stats")]
    [DisplayName ("Digital")]
    [Description ("Digital voice")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleCenter)]
    [ReadOnly (true)]
    [Width (64)]
    public bool Digital
      {
      get
        {
        ushort test;
        // The bit tested depends on the system's protocol: 16 for TPS or DMR, otherwise 128. For
        // example, Mask 16 reads as true on a DMR system but false on any other protocol, while
        // Mask 144 (128 + 16) reads as true on both.
        if (Bind.System.Protocol == Protocols.TPS || Bind.System.Protocol == Protocols.DMR)
          test = 16;
        else
          test = 128;
        return (Bind.Mask & test) != 0;
        }
      }


    [Category ("Stats")]
    [DisplayName ("Secure")]
    [Description ("Secure voice")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleCenter)]
    [ReadOnly (true)]
    [Width (64)]
    public bool Secure
      {get {return (Bind.Mask & 4) != 0;}}


    [Category ("Stats")]
    [DisplayName ("Super")]
    [Description ("Patched to above \"super\" group")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleCenter)]
    [ReadOnly (true)]
    [Width (128)]
    [PropertyOrder (13)]
    public string Super
      {
      get
        {
        // With no super group the column is empty; with one, its label is preferred, and its ID is
        // formatted through Format.Group only when the label is null or empty.
        if (Bind.Super != null)
          {
          if (string.IsNullOrEmpty (Bind.Super.Label))
            return this.Format.Group (Bind.Super.ID);
          else
            return Bind.Super.Label;
          }

        return string.Empty;
        }
      }


    [Category ("Stats")]
    [DisplayName ("Patches")]
    [Description ("Number of talk groups patched to this talk group")]
    [Alignment (DevAge.Drawing.ContentAlignment.MiddleRight)]
    [ReadOnly (true)]
    [Width (56)]
    [PropertyOrder (14)]
    public int Patches {get {return Bind.Patches.Count;}}
    #endregion

    #region Public Constructors
    /// <summary>
    /// The grid and recursive flags are passed through to the base Group unchanged.
    /// </summary>
    public GroupMixed (Types.Group group, bool grid=false, bool recursive=false)
           : base (group, grid, recursive)
      {
      // These subscriptions tie the group to this wrapper; Dissolve removes them, and without that
      // call the group keeps invoking these handlers.
      Bind.Changed += OnChanged;
      Bind.Removed += OnRemoved;
      }
    #endregion

    #region Public Methods
    /// <summary>
    /// The Bind null check makes a second call do nothing. After Dissolve, the property accessors
    /// have no bound group to read, so the wrapper should not be used again.
    /// </summary>
    public override void Dissolve()
      {
      if (Bind != null)
        {
        // Handlers are detached before Bind is set to null, because detaching needs the group
        // reference.
        Bind.Changed -= OnChanged;
        Bind.Removed -= OnRemoved;
        // Clearing the delegates releases whatever the subscribers attached.
        Changed = null;
        Removed = null;
        Bind = null;
        }
      }
    #endregion

    #region Private Methods
    private void OnRemoved (Types.Group group, string Property)
      {
      // Removed must be invoked before Dissolve, because Dissolve sets Removed to null and the
      // notification would otherwise be lost.
      Removed?.Invoke (this, Property);
      Dissolve();
      }


    private void OnChanged (Types.Group group, string Property)
      {
      // The property name comes from the group as given, and binding listeners see PropertyChanged
      // before the Changed delegate runs.
      PropertyChanged?.Invoke (this, new PropertyChangedEventArgs (Property));
      Changed?.Invoke (this, Property);
      }
    #endregion
    }
  }
