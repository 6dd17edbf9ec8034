/*
 * Wraps a Types.User record as a row object for a property sheet and a fixed-width grid, exposing
 * the record's fields as attributed properties that read from and write to Bind. Edits go through
 * setters that write Bind and call Bind.fireChanged. The record then calls back Bind_Changed,
 * which re-raises the name to PropertyChanged and to the Changed delegate, so the display
 * refreshes through the same path whatever made the edit. The constructor subscribes to the
 * record, and Dissolve or a removal from the record unsubscribes; after that Bind is null and the
 * wrapper must not be read. GridUsersP25 passes typeof(UserP25) to the Format.Grid base.
 */
namespace Format {

  /// <summary>
  /// PropertySorter sets the order in which these properties appear in the property sheet.
  /// </summary>
  [global::System.ComponentModel.TypeConverter( typeof( Format.PropertySorter ) )]
  public class UserP25 : Format.User, global::System.ComponentModel.INotifyPropertyChanged {

    /// <summary>
    /// These are single-cast delegates, not events, so any holder can overwrite or invoke them.
    /// Dissolve nulls both.
    /// </summary>
    public global::System.Action<UserP25,string> Changed;
    /// <summary>
    /// Removed receives this wrapper and the name the record passed when it reported removal. It is
    /// invoked from Bind_Removed just before the wrapper dissolves.
    /// </summary>
    public global::System.Action<UserP25,string> Removed;
    /// <summary>
    /// This is raised only from Bind_Changed, that is, whenever the record invokes its Changed
    /// callback, so it follows the record rather than only this wrapper's setters.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Reads go through Format.User to turn the record's raw ID into display text. Writes hand the
    /// text to setID instead of assigning Bind.ID, so this setter neither compares values nor calls
    /// fireChanged itself.
    /// </summary>
    [DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleRight ),
     DevAge . Text . FixedLength . Width( 64 ),
     global::System . ComponentModel . Category( "Info" ),
     global::System . ComponentModel . DisplayName( "ID" ),
     global::System . ComponentModel . Description( "Radio address" ),
     global::System . ComponentModel . ReadOnly( false )]
    public string ID{ get{ return Format.User( Bind.ID ); } set{ setID( value ); } }

    /// <summary>
    /// The setter compares before writing, so assigning the same text raises no change. The name
    /// passed to fireChanged is the lowercase "label", not the property name "Label".
    /// </summary>
    [DevAge.Text.FixedLength.Width( 128 ),
     global::System.ComponentModel.Category( "Info" ),
     global::System.ComponentModel.DisplayName( "Label" ),
     global::System.ComponentModel.Description( "Descriptive label" ) ]
    public string Label { get{ return Bind.Label; } set{ if( Bind.Label != value ){ Bind.Label = value; Bind.fireChanged("label"); } } }

    /// <summary>
    /// This uses the same compare-then-fire pattern as Label. String != is an ordinal value
    /// comparison, so a change in letter case alone, such as "car" to "Car", still counts as a
    /// change.
    /// </summary>
    [DevAge.Text.FixedLength.Width( 64 ),
     global::System.ComponentModel.Category( "Info" ),
     global::System.ComponentModel.DisplayName( "Tag" ),
     global::System.ComponentModel.Description( "Terse scanner friendly label" ) ]
    public string Tag { get{ return Bind.Tag; } set{ if( Bind.Tag != value ){ Bind.Tag = value; Bind.fireChanged( "tag" ); } } }

    /// <summary>
    /// Assigning null over a non-null Use, or the reverse, counts as a change and fires "use".
    /// </summary>
    [DevAge.Text.FixedLength.Width( 64 ),
     global::System.ComponentModel.Category( "Info" ),
     global::System.ComponentModel.DisplayName( "Use" ),
     global::System.ComponentModel.Description( "Use" ) ]
    public string Use { get{ return Bind.Use; } set{ if( Bind.Use != value ){ Bind.Use = value; Bind.fireChanged( "use" ); } } }

    /// <summary>
    /// Hidden keeps Notes out of the fixed-width grid columns. The Browsable default still lists it
    /// in the property sheet.
    /// </summary>
    [DevAge.Text.FixedLength.Width(  128 ),
     DevAge.Text.FixedLength.Hidden( true ),
     global::System.ComponentModel.Category( "Info" ),
     global::System.ComponentModel.DisplayName( "Notes" ),
     global::System.ComponentModel.Description( "Free form text" ) ]
    public string Notes { get{ return Bind.Notes; } set{ if( Bind.Notes != value ){ Bind.Notes = value; Bind.fireChanged( "notes" ); } } }

    /// <summary>
    /// Color is stored as a packed ARGB int from ToArgb and read back through Options.FromRGB.
    /// Comparing the ints means Color.Red and Color.FromArgb(255, 255, 0, 0) count as equal and
    /// raise nothing, even though the two Color values are not Equal.
    /// </summary>
    [DevAge.Text.FixedLength.Width(  80 ),
     global::System.ComponentModel.Category( "Info" ),
     global::System.ComponentModel.DisplayName( "Color" ),
     global::System.ComponentModel.Description( "RGB Color Value" ) ]
    public global::System.Drawing.Color Color { get{ return Options.FromRGB( Bind.Color ); } set{ int color = value.ToArgb(); if( Bind.Color != color ){ Bind.Color = color; Bind.fireChanged( @"color" ); } } }

    /// <summary>
    /// Hide and Lockout are booleans compared before writing, so setting either flag to its current
    /// state fires nothing.
    /// </summary>
    [DevAge.Text.FixedLength.Width(  48 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleCenter ),
     global::System.ComponentModel.Category( "Info" ),
     global::System.ComponentModel.DisplayName( "Hide" ),
     global::System.ComponentModel.Description( "Hide from history" ) ]
    public bool Hide { get{ return Bind.Hide; } set{ if( Bind.Hide != value ){ Bind.Hide = value; Bind.fireChanged( "hide" ); } } }

    /// <summary>
    /// Rank is a short, so the stored value is limited to -32768 through 32767. Re-entering the
    /// same rank raises no change.
    /// </summary>
    [DevAge.Text.FixedLength.Width(  48 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleRight ),
     global::System.ComponentModel.Category( "Listen" ),
     global::System.ComponentModel.DisplayName( "Rank" ),
     global::System.ComponentModel.Description( "Listening rank" ) ]
    public short Rank { get{ return Bind.Rank; } set{ if( Bind.Rank != value ){ Bind.Rank = value; Bind.fireChanged( "rank" ); } } }

    [DevAge.Text.FixedLength.Width(  48 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleCenter ),
     global::System.ComponentModel.Category( "Listen" ),
     global::System.ComponentModel.DisplayName( "Lockout" ),
     global::System.ComponentModel.Description( "Locked from listening" ) ]
     public bool Lockout{ get{ return Bind.Lockout; } set{ if( Bind.Lockout != value ){ Bind.Lockout = value; Bind.fireChanged( "lockout" ); } } }

    /// <summary>
    /// Unlike the fields above, the Annunciation setters do not compare first. Every assignment
    /// writes Bind and fires the name even when the value is unchanged, so each edit triggers a
    /// refresh.
    /// </summary>
    [DevAge.Text.FixedLength.Width(  64 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleCenter ),
     global::System.ComponentModel.Category( "Annunciation" ),
     global::System.ComponentModel.DisplayName( "Calls" ),
     global::System.ComponentModel.Description( "Alert on a voice or data call" ) ]
    public Types.Annunciators Calls { get{ return Bind.Calls; } set{ Bind.Calls = value; Bind.fireChanged( "calls" ); } }

    [DevAge.Text.FixedLength.Width(  64 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleCenter ),
     global::System.ComponentModel.Category( "Annunciation" ),
     global::System.ComponentModel.DisplayName( "Joins" ),
     global::System.ComponentModel.Description( "Alert on a voice or data call" ) ]
    public Types.Annunciators Joins { get{ return Bind.Joins; } set{ Bind.Joins = value; Bind.fireChanged( "joins" ); } }

    [DevAge.Text.FixedLength.Width(  64 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleCenter ),
     global::System.ComponentModel.Category( "Annunciation" ),
     global::System.ComponentModel.DisplayName( "Denials" ),
     global::System.ComponentModel.Description( "Alert on a denial or busy" ) ]
    public Types.Annunciators Denials { get{ return Bind.Denials; } set{ Bind.Denials = value; Bind.fireChanged( "denials" ); } }

    [DevAge.Text.FixedLength.Width(  64 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleCenter ),
     global::System.ComponentModel.Category( "Annunciation" ),
     global::System.ComponentModel.DisplayName( "Emergencies" ),
     global::System.ComponentModel.Description( "Alert on an emergency button or call" ) ]
    public Types.Annunciators Emergencies { get{ return Bind.Emergencies; } set{ Bind.Emergencies = value; Bind.fireChanged( "emergencies" ); } }

    [DevAge.Text.FixedLength.Width(  64 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleCenter ),
     global::System.ComponentModel.Category( "Annunciation" ),
     global::System.ComponentModel.DisplayName( "Logins" ),
     global::System.ComponentModel.Description( "Alert on a login or logout" ) ]
    public Types.Annunciators Logins { get{ return Bind.Logins; } set{ Bind.Logins = value; Bind.fireChanged( "logins" ); } }

    /// <summary>
    /// Messages is the last of the six Annunciation settings. Each of them fires a lowercase copy
    /// of its property name.
    /// </summary>
    [DevAge.Text.FixedLength.Width(  64 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleCenter ),
     global::System.ComponentModel.Category( "Annunciation" ),
     global::System.ComponentModel.DisplayName( "Messages" ),
     global::System.ComponentModel.Description( "Alert on messaging and pages" ) ]
    public Types.Annunciators Messages { get{ return Bind.Messages; } set{ Bind.Messages = value; Bind.fireChanged( "messages" ); } }

    /// <summary>
    /// First and Last are read-only text built by Format.Stamp. The Grid flag is passed along so
    /// the formatter knows whether the row is shown in the grid or in the property sheet.
    /// </summary>
    [DevAge.Text.FixedLength.Width(  48 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleRight ),
     global::System.ComponentModel.ReadOnly( true ),
     global::System.ComponentModel.Category( "Stats" ),
     global::System.ComponentModel.DisplayName( "First" ),
     global::System.ComponentModel.Description( "First Seen" ) ]
    public string First { get{ return Format.Stamp( Bind.First, Grid ); } }

    [DevAge.Text.FixedLength.Width(  48 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleRight ),
     global::System.ComponentModel.ReadOnly( true ),
     global::System.ComponentModel.Category( "Stats" ),
     global::System.ComponentModel.DisplayName( "Last" ),
     global::System.ComponentModel.Description( "Last Seen" ) ]
    public string Last { get{ return Format.Stamp( Bind.Last, Grid ); } }

    /// <summary>
    /// The "N0" format gives group separators and no decimals, so 1234567 shows as "1,234,567"
    /// under a culture that uses commas.
    /// </summary>
    [DevAge.Text.FixedLength.Width(  64 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleRight ),
     global::System.ComponentModel.ReadOnly( true ),
     global::System.ComponentModel.Category( "Stats" ),
     global::System.ComponentModel.DisplayName( "Hits" ),
     global::System.ComponentModel.Description( "Number of hits" ) ]
    public string Hits { get{ return Bind.Hits.ToString( "N0" ); } }

    /// <summary>
    /// Each Stats flag casts a Types.P25 member to ushort so it can be and-ed with Mask. A nonzero
    /// result means that kind of traffic was seen.
    /// </summary>
    [DevAge.Text.FixedLength.Width(  64 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleCenter ),
     global::System.ComponentModel.ReadOnly( true ),
     global::System.ComponentModel.Category( "Stats" ),
     global::System.ComponentModel.DisplayName( "FDMA" ),
     global::System.ComponentModel.Description( "FDMA voice traffic" ) ]
    public bool FDMA { get{ return( Bind.Mask & (ushort)Types.P25.FDMA ) != 0; } }

    [DevAge.Text.FixedLength.Width(  64 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleCenter ),
     global::System.ComponentModel.ReadOnly( true ),
     global::System.ComponentModel.Category( "Stats" ),
     global::System.ComponentModel.DisplayName( "Data" ),
     global::System.ComponentModel.Description( "Data traffic" ) ]
    public bool Data { get{ return( Bind.Mask & (ushort)Types.P25.Data ) != 0; } }

    /// <summary>
    /// Both TDMA bits are or-ed into one mask, so the column is true when either is set. A Mask
    /// with only TDMA2 set still reports TDMA.
    /// </summary>
    [DevAge.Text.FixedLength.Width(  64 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleCenter ),
     global::System.ComponentModel.ReadOnly( true ),
     global::System.ComponentModel.Category( "Stats" ),
     global::System.ComponentModel.DisplayName( "TDMA" ),
     global::System.ComponentModel.Description( "TDMA voice traffic" ) ]
    public bool TDMA { get{ ushort mask = (ushort)(Types.P25.TDMA1|Types.P25.TDMA2); return( Bind.Mask & mask ) != 0; } }

    [DevAge.Text.FixedLength.Width(  64 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleCenter ),
     global::System.ComponentModel.ReadOnly( true ),
     global::System.ComponentModel.Category( "Stats" ),
     global::System.ComponentModel.DisplayName( "Secure" ),
     global::System.ComponentModel.Description( "Secure voice" ) ]
    public bool Secure { get{ return( Bind.Mask & (ushort)Types.P25.Secure ) != 0; } }

    /// <summary>
    /// Every branch returns a label, a formatted ID or string.Empty, so this getter never returns
    /// null.
    /// </summary>
    [DevAge.Text.FixedLength.Width(  128 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleCenter ),
     global::System.ComponentModel.ReadOnly( true ),
     global::System.ComponentModel.Category( "Info" ),
     global::System.ComponentModel.DisplayName( "Group" ),
     global::System.ComponentModel.Description( "Talk group currently in use." ) ]
    public string Group{ get{
        // In grid mode an active regroup takes the place of the talk group in the Group column.
        // The property sheet shows Group and Regroup as separate rows, so there Group always shows
        // the talk group itself.
        if( Grid && Bind.Regroup != null ) return( Regroup );
        // No group gives an empty cell. A group without a label falls back to its formatted ID.
        if( Bind.Group == null ) return( string.Empty ); else if( string.IsNullOrEmpty( Bind.Group.Label ) ) return( Format.Group( Bind.Group.ID ) ); else return( Bind.Group.Label );
      }
    }

    /// <summary>
    /// The fallback chain is the same as Group's: empty when there is no regroup, the formatted ID
    /// when the label is null or empty, and otherwise the label. Group calls this getter in grid
    /// mode, so changing it also changes the Group column.
    /// </summary>
    [DevAge.Text.FixedLength.Width(  128 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleCenter ),
     global::System.ComponentModel.ReadOnly( true ),
     global::System.ComponentModel.Category( "Info" ),
     global::System.ComponentModel.DisplayName( "Regroup" ),
     global::System.ComponentModel.Description( "Dispatcher assigned dynamic regroup" ) ]
    public string Regroup{ get{ if( Bind.Regroup == null ) return( string.Empty ); else if( string.IsNullOrEmpty( Bind.Regroup.Label ) ) return( Format.Group( Bind.Regroup.ID ) ); else return( Bind.Regroup.Label ); } }

    /// <summary>
    /// Present exposes the record's Status under a different name and with no formatting.
    /// </summary>
    [DevAge.Text.FixedLength.Width(  64 ),
     DevAge.Text.FixedLength.Alignment( DevAge.Drawing.ContentAlignment.MiddleCenter ),
     global::System.ComponentModel.ReadOnly( true ),
     global::System.ComponentModel.Category( "Info" ),
     global::System.ComponentModel.DisplayName( "Present" ),
     global::System.ComponentModel.Description( "Online status" ) ]
    public Types.Statuses Present { get{ return Bind.Status; } }

    /// <summary>
    /// Subscribes to the bound user's events, so the user holds a reference to this wrapper until
    /// Dissolve runs. Wrappers that are thrown away without Dissolve keep receiving change events.
    /// </summary>
    public UserP25( Types.User user, bool grid = false, bool locked = false ) : base( user, grid, locked ){
      // Bind_Changed is an instance method, so the delegate added here captures this wrapper. That
      // is how the record reaches this particular row.
      Bind.Changed += Bind_Changed;
      // This lets the record tell the wrapper it is going away; Bind_Removed then forwards the
      // notice and dissolves.
      Bind.Removed += Bind_Removed;
     }

    /// <summary>
    /// Detaches this wrapper from its Types.User and drops all listeners. The null check makes a
    /// second call a no-op, for example when Bind_Removed has already dissolved it. After this
    /// every getter that reads Bind throws, so rows must be discarded rather than redrawn.
    /// </summary>
    public void Dissolve(){
      // Returning early on null also skips clearing Changed and Removed, so those delegates are
      // reset only on the first call.
      if( Bind == null ) return;
      // -= with the method group builds a delegate equal to the one added in the constructor, so
      // one removal undoes the single subscription made there.
      Bind.Changed -= Bind_Changed;
      Bind.Removed -= Bind_Removed;
      // Clearing the outward delegates drops the references to listeners, so they receive no
      // further events from this row.
      Changed = null;
      Removed = null;
      // Bind is nulled last because the two unsubscribe lines above still need it.
      Bind = null;
    }

    /// <summary>
    /// Removed is raised before Dissolve because Dissolve clears the Removed delegate. Swapping the
    /// two lines would mean listeners never hear of the removal.
    /// </summary>
    void Bind_Removed( Types.User user, string name ){
      // The name the record passed is forwarded unchanged to the Removed listeners.
      Removed?.Invoke( this, name );
      Dissolve();
    }

    /// <summary>
    /// Forwards whatever name Bind fires, such as "label" or "color", unchanged to both
    /// PropertyChanged and Changed. Bind_Changed does not map these to the property names.
    /// </summary>
    void Bind_Changed( Types.User user, string name ){ PropertyChanged?.Invoke( this, new global::System.ComponentModel.PropertyChangedEventArgs( name ) ); Changed?.Invoke( this, name ); }

  }

  /// <summary>
  /// The grid builds its columns by reflecting over UserP25, so the attributes on each property
  /// control the column width, alignment and read-only state.
  /// </summary>
  public class GridUsersP25 : Format.Grid {
    /// <summary>
    /// Format.Grid receives the row type and the UI.Grid; this class adds nothing else.
    /// </summary>
    public GridUsersP25( UI.Grid grid ) : base( typeof( Format.UserP25 ), grid ){ }
  }
}
