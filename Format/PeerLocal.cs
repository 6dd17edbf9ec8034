/*
 * Wraps a Types.Peer as a read-only row for grid display, with columns for the local site, the
 * remote neighbor, zone, control channel, last stamp and active flag, each built through the base
 * class's Format member. The constructor attaches to the bound peer's Changed and Removed
 * delegates. A change is raised again as PropertyChanged and as this class's own Changed. A
 * removal calls Removed first, then Dissolve detaches everything. GridPeersLocal passes
 * typeof(PeerLocal) and a UI.Grid to the base Grid constructor.
 */
namespace Format
{
   using global::System.ComponentModel;
   using DevAge.Drawing;
   using global::System;
   using global::System.Linq;
   using DevAge.Text.FixedLength;

   public class PeerLocal : Peer
   {
      /// <summary>
      /// These are the class's own listeners. Each receives this row and the property name passed
      /// on from the bound peer, and Dissolve sets both to null.
      /// </summary>
      public Action <PeerLocal, String> Changed;
      public Action <PeerLocal, String> Removed;

      /// <summary>
      /// Declared with new, so it hides the inherited member of that name: only code that refers to
      /// this object as PeerLocal attaches here.
      /// </summary>
      public new event PropertyChangedEventHandler PropertyChanged;

      [     DisplayName (  "Local"),
                            WidthAttribute (64),
                            AlignmentAttribute (       ContentAlignment.MiddleRight         ), ReadOnly (true),
      ]
      public String  Local    =>       this.Format. Site (Bind.       Site. ID);

      [     DisplayName ( "Label"),
                             WidthAttribute (96), ReadOnly (true),
      ]
      public String LocalLabel =>      Bind.       Site. Label   ;

      /// <summary>
      /// Returns an empty string when Bind, its Neighbor or that neighbor's System is null;
      /// otherwise it formats the system ID through Format.System.
      /// </summary>
      [     DisplayName (       "Zone"),
                           WidthAttribute (64),
                                  AlignmentAttribute (       ContentAlignment.MiddleRight        ), ReadOnly (true),
      ]
      public String       Zone    =>      Bind?.Neighbor?.       System == null ?    string. Empty :this. Format. System (Bind.       Neighbor. System. ID);

      [     DisplayName (  "Remote"), WidthAttribute (64),
                                  AlignmentAttribute (       ContentAlignment.MiddleRight        ), ReadOnly (true),
      ]
      public String      Remote   =>       this.Format. Site (Bind.      Neighbor. ID);

      [     DisplayName ( "Label"),  WidthAttribute (96),
                           ReadOnly (true),
      ]
      public String  RemoteLabel =>      Bind.      Neighbor. Label  ;

      /// <summary>
      /// The checks run in this order. A Neighbor.Channels entry for Bind.LCN whose Hertz is above
      /// zero wins. If the entry is missing or its Hertz is zero or less, Neighbor.Eval is tried,
      /// then Site.Eval, and the last resort is Format.LCN of the raw LCN. For example, an entry
      /// with Hertz 0, a failing Neighbor.Eval and a succeeding Site.Eval shows the site's value.
      /// </summary>
      [     DisplayName (       "Control"),
                                WidthAttribute (64),
      AlignmentAttribute(ContentAlignment.MiddleRight),
                   ReadOnly (true),
      ]
      public String Control =>
      this.Bind.Neighbor.Channels.TryGetValue(this.Bind.LCN, out var c) == false ?
       this.Bind.Neighbor.Eval(this.Bind.LCN, out var n) ?
          this.Format.Hertz(n) :
       this.Bind.Site.Eval(this.Bind.LCN, out var h) ?
          this.Format.Hertz(h) :
          this.Format.LCN(this.Bind.LCN)
      :
      c.Hertz > 0 ?
      this.Format.Hertz(c.Hertz) :
      this.Bind.Neighbor.Eval(this.Bind.LCN, out var n1) ?
           this.Format.Hertz(n1) :
      this.Bind.Site.Eval(this.Bind.LCN, out var h1) ?
           this.Format.Hertz(h1) :
           this.Format.LCN(this.Bind.LCN)
      ;

      [     DisplayName (             "Last"), WidthAttribute (       96), AlignmentAttribute (       ContentAlignment.MiddleCenter       ), ReadOnly (true),]
      public String        Last     =>      Format. Stamp (Bind.        Last         , true);

      [     DisplayName (             "Active"), WidthAttribute (48), AlignmentAttribute (       ContentAlignment.MiddleCenter         ),ReadOnly (true),]
      public Boolean      Active    =>      Bind.Active                ;

      public PeerLocal (Types.Peer bind) : base (bind)
      {
         // Method-group delegates compare equal by target and method, which lets Dissolve remove
         // these same handlers later.
         this.Bind.Removed = this.Bind.Removed + this.doRemoved;
         this.Bind.Changed = this.Bind.Changed + this.doChanged;
      }

      public void Dissolve()
      {
         // Once Bind is null, later calls return here, so repeated calls do nothing.
         if (this.Bind != null)
         {
            this.Bind.Changed = this.Bind.Changed - this.doChanged;
            this.Bind.Removed = this.Bind.Removed - this.doRemoved;
         }
         else
         {
            return;
         }

         this.Changed = null;
         this.Removed = null;

         this.Bind = null;
         this.Format = null;
      }

      void doRemoved (Types.Peer bind, String property)
      {
                   // Listeners are notified before Dissolve runs, because Dissolve sets Removed to
                   // null.
                   this.Removed?.Invoke (this, property);
         this.Dissolve();
      }
      void doChanged(Types.Peer bind, String property)
      {
         // Binding clients get the peer's property name unchanged, then the typed Changed
         // listeners run.
         this.PropertyChanged? .Invoke(this, new PropertyChangedEventArgs(property));
         this.Changed?.Invoke (this, property);
      }
   }

   public class GridPeersLocal : Grid
   {
      public GridPeersLocal (UI.Grid grid) : base (typeof (PeerLocal), grid)
      {
      }
   }
}
