/*
 * Wraps a Types.System record as a bindable object for grids and property editors. Each property
 * reads from Bind and formats through an IFormat chosen from the record's protocol and store.
 * Setters write back to Bind and then raise Bind.Changed. The constructor hooks Change and Remove
 * onto Bind's delegates: Change forwards to PropertyChanged and Changed, and Remove forwards to
 * Removed and then detaches through Dissolve. The Protocol and ID setters also re-key the record
 * inside the store's per-protocol dictionaries. Space scans disk usage on the thread pool and
 * posts the total back to the caller's context.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;

using DevAge.Drawing;
using DevAge.Text.FixedLength;

using ContentAlignment = DevAge.Drawing.ContentAlignment;


namespace Format {
  public class System : INotifyPropertyChanged {
    #region System
    /// <summary>
    /// Plain delegate fields rather than events, so Dissolve can clear every subscriber by
    /// assigning null.
    /// </summary>
    public Action<System, string> Changed;       //for UI updates
    public Action<System, string> Removed;       //for UI removal
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Null until the first completed scan; together with stop it forms a timed cache for Space.
    /// </summary>
    long? space;                                 //history disk space
    DateTime stop = DateTime.MinValue;        //last Space refresh
    //---------------------------------------------------------------------------
    public System(Types.System System, bool Grid = false) {
      //---UI
      Format = Factory.Format(System.Protocol, System.Store);
      this.Grid = Grid;
      //---bind
      Bind = System;
      // Delegate.Combine appends to any existing subscribers instead of replacing them, so several
      // wrappers can observe the same record.
      Bind.Changed = (Action<Types.System, string>)Delegate.Combine(Bind.Changed, new Action<Types.System, string>(Change));
      Bind.Removed = (Action<Types.System, string>)Delegate.Combine(Bind.Removed, new Action<Types.System, string>(Remove));
    }
    //---------------------------------------------------------------------------
    //call before discarding
    public void Dissolve() {
      //---unsubscribe to updates
      if (Bind != null) {
        // Delegate.Remove matches on target and method, so a new delegate over this instance's
        // Change removes the one added in the constructor. Because Bind is nulled afterwards, a
        // second call does nothing.
        Bind.Changed = (Action<Types.System, string>)Delegate.Remove(Bind.Changed, new Action<Types.System, string>(Change));
        Changed = null;
        Bind.Removed = (Action<Types.System, string>)Delegate.Remove(Bind.Removed, new Action<Types.System, string>(Remove));
        Removed = null;
        Bind = null;
      }
    }
    //---------------------------------------------------------------------------
    [Browsable(false)]
    public Types.System Bind { get; set; }
    bool Grid { get; set; }
    IFormat Format { get; set; }     //display & translation
    //---------------------------------------------------------------------------
    void Change(Types.System System, string column) {
      // Copying to a local first means an unsubscribe between the null check and the call cannot
      // leave a null delegate to invoke.
      var Copy = PropertyChanged;
      if (Copy != null) {
        Copy(this, new PropertyChangedEventArgs(column));
      }
      var Local = Changed;
      if (Local != null) Local(this, column);
    }
    //---------------------------------------------------------------------------
    void Remove(Types.System System, string column) {
      var Local = Removed;
      if (Local != null) {
        Local(this, column);
      }
      // Removed is invoked before Dissolve because Dissolve clears it.
      Dissolve();                        //discard dead system
    }
    //---------------------------------------------------------------------------
    public bool GetColors(string column, out int fore, out int back) {
      // Uses the record's own colour unless it equals the theme background, in which case it falls
      // back to DataFore so the text stays visible; the method always returns true.
      back = Bind.Store.Theme.DataBack;
      fore = Bind.Color != back? Bind.Color: Bind.Store.Theme.DataFore;
      return true;
    }
    #endregion
    #region Sort
    /// <summary>
    /// Maps a column name to its comparison; any unrecognised name falls back to
    /// Types.System.Compare.
    /// </summary>
    public static Comparison<Types.System> Choose(string column) {
      switch (column) {
        case "Label":          return Types.System.CompareLabel;
        case "Color":          return Types.System.CompareColor;
        case "First":          return Types.System.CompareFirst;
        case "Last":           return Types.System.CompareLast;
        case "Hits":           return Types.System.CompareHits;
        case "Groups":         return Types.System.CompareGroups;
        case "Users":          return Types.System.CompareUsers;
        case "Sites":          return Types.System.CompareSites;
      }
      return Types.System.Compare;
    }
    #endregion
    #region Info
    [Category("Info"), DisplayName("Protocol"), ReadOnly(true), Description("Trunking protocol"), Width(64)]
    public Types.Protocols Protocol {
      get { return Bind.Protocol; }
      set {
        // The store keeps one dictionary per protocol, keyed by ID. The target dictionary is
        // created if absent. The record moves only when the old dictionary exists and the target
        // does not already hold the same ID. Otherwise nothing changes and no notification fires,
        // for example when moving ID 100 to a protocol that already has ID 100.
        if (Bind.Protocol != value) {
          ConcurrentDictionary<uint, Types.System> Valid, Old;
          if (!Bind.Store.Systems.TryGetValue(value, out Valid)) Bind.Store.Systems[value] = Valid = new ConcurrentDictionary<uint, Types.System>();
          if (Bind.Store.Systems.TryGetValue(Bind.Protocol, out Old) && !Valid.Keys.Contains(Bind.ID)) {
            Types.System Trunk;
            Old.TryRemove(Bind.ID, out Trunk);
            Valid[Bind.ID] = Bind;
            // The protocol is assigned only after the record has been re-keyed, so the record and
            // its dictionary stay consistent.
            Bind.Protocol = value;
            Action<Types.System, string> A = Bind.Changed;
            if (A != null ) A(Bind, "Protocol");
          }
        }
      }
    }
    [Category("Info"), DisplayName("ID"), ReadOnly(true), Description("Network identity"), Alignment(ContentAlignment.MiddleRight), Width(72), DataObjectField(true, true, false, 0)]
    public string ID {
      get { return Format.System(Bind.ID); }
      set {
        uint NewID;
        ConcurrentDictionary<uint, Types.System> Valid;
        // The new ID is rejected silently if Format cannot parse it, if the protocol has no
        // dictionary, or if the ID is already taken. The entry is removed under the old ID before
        // Bind.ID changes, so it is then stored under the new key.
        if (Format.System(value, out NewID) && Bind.Store.Systems.TryGetValue(Bind.Protocol, out Valid) && !Valid.Keys.Contains(NewID)) {
          Types.System Trunk;
          Valid.TryRemove(Bind.ID, out Trunk);
          Bind.ID = NewID;
          Valid[Bind.ID] = Bind;
          Action<Types.System, string> A = Bind.Changed;
          if (A != null) A(Bind, "ID");
        }
      }
    }
    [Category("Info"), DisplayName("Label"), Description("Descriptive label"), Width(256)]
    public string Label {
      get { return Bind.Label; }
      set {
        if (Bind.Label != value) {
          Bind.Label = value;
          Action<Types.System, string> A = Bind.Changed;
          if (A != null) A(Bind, "Label");
        }
      }
    }
    [Category("Info"), DisplayName("Color"), Description("RGB Color Value"), Width(62), Hidden(true)]
    public Color Color {
      // The colour is stored as the int from ToArgb and converted back through Options.FromRGB.
      get { return Options.FromRGB(Bind.Color); }
      set {
        int RGB = value.ToArgb();
        if (Bind.Color != RGB) {
          Bind.Color = value.ToArgb();
          Action<Types.System, string> A = Bind.Changed;
          if (A != null) A(Bind, "Color");
        }
      }
    }
    [Category("Info"), DisplayName("Notes"), Description("Free form text"), Width(32), Hidden(true)]
    public string Notes {
      get { return Bind.Notes; }
      set {
        if (Bind.Notes != value) {
          Bind.Notes = value;
          Action<Types.System, string> A = Bind.Changed;
          if (A != null) A(Bind, "Notes");
        }
      }
    }
    //---------------------------------------------------------------------------
    [Category("Info"), DisplayName("Zones"), ReadOnly(true), Description("Delegates (wide area networks with multiple system IDs)"), Alignment(ContentAlignment.MiddleRight), Width(48), Hidden(true)]
    public string Zones {
      get {
        var Local = new StringBuilder(128);
        // Lists the delegate's ID first, then each zone's ID, with the text from Module.From
        // placed between entries.
        Local.Append(Format.System(Bind.Delegate.ID));
        foreach (var System in Bind.Delegate.Zones) {
          Local.Append(Module.From("2650"));
          Local.Append(Format.System(System.ID));
        }
        return Local.ToString();
      }
    }
    [Category("Info"), DisplayName("RR DB SID"), ReadOnly(false), Description("RR.com database identity"), Alignment(ContentAlignment.MiddleRight), Width(48), Hidden(true)]
    public int SID {
      get { return Bind.SID; }
      // Unlike the other setters, this one writes straight through without raising Changed, so
      // bound views are not notified.
      set { Bind.SID = value; }
    }
    #endregion
    #region Stats
    [Category("Stats"), DisplayName("First"), ReadOnly(true), Description("First Seen"), Alignment(ContentAlignment.MiddleRight), Width(48)]
    public string First { get { return Format.Stamp(Bind.First, Grid); } }
    [Category("Stats"), DisplayName("Last"), ReadOnly(true), Description("Last Seen"), Alignment(ContentAlignment.MiddleRight), Width(48)]
    public string Last { get { return Format.Stamp(Bind.Last, Grid); } }
    [Category("Stats"), DisplayName("Hits"), ReadOnly(true), Description("Number of hits"), Alignment(ContentAlignment.MiddleRight), Width(48), Hidden(true)]
    public string Hits { get { return Bind.Hits.ToString("D"); } }
    [Category("Stats"), DisplayName("Groups"), ReadOnly(true), Description("Number of talk groups"), Alignment(ContentAlignment.MiddleRight), Width(48)]
    public string Groups {
      get { 
        int Count; 
        // When this record is not its own delegate, the delegate's count is shown in parentheses,
        // such as "(12)", to mark a figure taken from the delegate.
        if (!object.ReferenceEquals(Bind, Bind.Delegate)) {
          Count = Bind.Delegate.Groups.Count; return "(" + Bind.Delegate.Groups.Count.ToString("D") + ")";
        }
        Count = Bind.Groups.Count; return Count.ToString("D");
      }
    }
    [Category("Stats"), DisplayName("Users"), ReadOnly(true), Description("Number of users"), Alignment(ContentAlignment.MiddleRight), Width(48)]
    public string Users {
      get { 
        if (!object.ReferenceEquals(Bind, Bind.Delegate)) {
          return "(" + Bind.Delegate.Users.Count.ToString("D") + ")";
        }
        return Bind.Users.Count.ToString("D");
      }
    }
    [Category("Stats"), DisplayName("Sites"), ReadOnly(true), Description("Number of sites"), Alignment(ContentAlignment.MiddleRight), Width(48)]
    public string Sites {
      get { 
        // Sites are counted both by key and by log ID. For OmniLink records with the store's
        // OmniLink flag off, every zone's counts are added. When the two totals differ both are
        // shown, so 5 and 3 give "5/3".
        int Count = Bind.Sites.Keys.Count;
        int Log   = Bind.SitesByLogID.Keys.Count;
        if (Bind.Protocol == Types.Protocols.OmniLink && !Bind.Store.OmniLink && Bind.Zones.Count > 0) {
          foreach (var System in Bind.Zones) {Count += System.Sites.Keys.Count; Log += System.SitesByLogID.Keys.Count; }
        }
        if (Count != Log) return Count.ToString("D") + "/" + Log.ToString("D");
        return Count.ToString("D");
      }
    }
    [Category("Stats"), DisplayName("Space"), ReadOnly(true), Description("Disk space used by history"), Alignment(ContentAlignment.MiddleRight), Width(48)]
    public string Space {
      get {
        // A cached result is reused for 15 minutes after the last refresh.
        if (space != null && DateTime.Now - stop < TimeSpan.FromMinutes(15.0)) {
          long Files = (long)space;
          return Files.ToString("D");
        }
        string Folder = String.Empty;
        // GetPath yields a file path, and its containing directory is the history folder that gets
        // measured.
        if (Bind.Store.Past.GetPath(Bind, Types.Past.Content, out Folder)) {
          FileInfo Path = new FileInfo(Folder);
          if (!Path.Directory.Exists) {
            // A missing folder counts as zero bytes and refreshes the cache timestamp.
            space = 0;
            stop = DateTime.Now;
          } else {
            DirectoryInfo Dir = Path.Directory;
            SynchronizationContext Context = SynchronizationContext.Current;
            // The scan runs on the thread pool so the getter returns at once. It sums file sizes
            // in the folder and in its direct subfolders only, one level deep.
            ThreadPool.QueueUserWorkItem(delegate(object State) {
              long Files = 0;
              FileInfo[] Days = Dir.GetFiles();
              for (int Index = 0; Index < Days.Length; Index++) {
                Files += Days[Index].Length;
              }
              DirectoryInfo[] Subs = Dir.GetDirectories();
              foreach (DirectoryInfo Sub in Subs) {
                Days = Sub.GetFiles();
                for (int Index = 0; Index < Days.Length; Index++) {
                  Files += Days[Index].Length;
                }
              }
              // Posting back to the captured context updates space and stop on the caller's
              // thread. Change with "Info" then prompts bound views to re-read, which now hits the
              // cache.
              Context.Post(delegate (object Ignore) {
                  space = Files;
                  stop = DateTime.Now;
                  Change(Bind, "Info");
                }, null);
            });
          }
        }
        // While a scan is pending, the previous total is returned if there is one; otherwise an
        // empty string.
        if (space != null) return ((long)space).ToString("D");
        return String.Empty;
      }
    }
    #endregion
  }
}
