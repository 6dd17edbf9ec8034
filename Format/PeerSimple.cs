/*
 * Follows the same row pattern as PeerLocal but without the local site and label columns. It wraps
 * a Types.Peer and shows zone, remote site, control channel, last stamp and active flag. It passes
 * on the bound peer's Changed and Removed notifications until Dissolve detaches it. GridPeers
 * passes typeof(Peer), not PeerSimple, with a UI.Grid to the base Grid constructor.
 */
namespace Format
{
   using global::System.ComponentModel;
   using DevAge.Drawing;
   using global::System;
   using global::System.Linq;
   using DevAge.Text.FixedLength;

   public class PeerSimple : Peer
   {
      public Action <PeerSimple, String> Changed;
      public Action <PeerSimple, String> Removed;

      public new event PropertyChangedEventHandler PropertyChanged;

      /// <summary>
      /// Returns an empty string when Bind, Neighbor or Neighbor.System is null. Remote and
      /// RemoteLabel have no such guard.
      /// </summary>
      [     DisplayName (       "Zone"),WidthAttribute (64),AlignmentAttribute (       ContentAlignment.MiddleRight        ), ReadOnly (true),]
      public String       Zone    =>      Bind?.Neighbor?.       System == null ?    string. Empty :this. Format. System (Bind.       Neighbor. System. ID);

      [     DisplayName (  "Remote"), WidthAttribute (64),AlignmentAttribute (       ContentAlignment.MiddleRight        ), ReadOnly (true),]
      public String      Remote   =>       this.Format. Site (Bind.      Neighbor. ID);

      [     DisplayName ( "Label"), WidthAttribute (96), ReadOnly (true),]
      public String  RemoteLabel =>      Bind.      Neighbor. Label  ;

      /// <summary>
      /// A stored channel's Hertz is used only when it is above zero. If the channel is missing or
      /// its Hertz is zero or less, the value falls back to Neighbor.Eval, then Site.Eval, then the
      /// formatted LCN itself.
      /// </summary>
      [     DisplayName (       "Control"), WidthAttribute (64), ReadOnly(true), AlignmentAttribute(        ContentAlignment. MiddleRight ),]
      public String

      Control =>

          this.Bind.Neighbor.Channels.TryGetValue( this.Bind.LCN, out var c) == false ?

          this.Bind.Neighbor.Eval(this.Bind.LCN, out var h) ?

             this.Format.Hertz(h) :

          this.Bind.Site.Eval(this.Bind.LCN, out var s) ?

             this.Format.Hertz(s) :

             this.Format.LCN (this.Bind.LCN)

      :

      c.Hertz > 0 ?

                  this.Format.Hertz(c.Hertz) :

      this.Bind.Neighbor.Eval(this.Bind.LCN, out var n) ?

          this.Format.Hertz (n) :

      this.Bind.Site.Eval(this.Bind.LCN, out var _hertz) ?

          this.Format.Hertz (_hertz) :

             this.Format.LCN (this.Bind.LCN)

      ;
      [     DisplayName (             "Last"), WidthAttribute (       96), AlignmentAttribute (       ContentAlignment.MiddleCenter       ), ReadOnly (true),]
      public String        Last     =>      Format. Stamp (Bind.        Last         , true);

      [     DisplayName (             "Active"), WidthAttribute (48), AlignmentAttribute (       ContentAlignment.MiddleCenter         ),ReadOnly (true),]
      public Boolean      Active    =>      Bind.Active                ;

      public PeerSimple (Types.Peer bind) : base (bind) {
         // Subscribing with method groups lets Dissolve later remove these exact handlers.
         this.Bind.Removed = this.Bind.Removed + this.doRemoved;
         this.Bind.Changed = this.Bind.Changed + this.doChanged;
      }

      public void Dissolve() {
         // A null Bind means the row is already dissolved, so the method returns without touching
         // the listeners.
         if (this.Bind != null) {
            this.Bind.Changed = this.Bind.Changed - this.doChanged;
            this.Bind.Removed = this.Bind.Removed - this.doRemoved;
         } else {
            return;
         }
         this.Changed = null;
         this.Removed = null;
         this.Bind    = null;
         this.Format  = null;
      }

      void doRemoved(Types.Peer bind, String property) {
         // Removed fires first, since Dissolve then clears it along with Bind and Format.
         this.Removed?.Invoke(this, property);
         this.Dissolve();
      }
      void doChanged(Types.Peer bind, String property) {
         this.PropertyChanged? .Invoke(this, new PropertyChangedEventArgs(property));
         this.Changed?.Invoke (this, property);
      }
   }

   public class GridPeers : Grid
   {
      /// <summary>
      /// The base Grid receives typeof(Peer) here, whereas GridPeersLocal passes its row type.
      /// </summary>
      public GridPeers (UI.Grid grid) : base (typeof (Peer), grid)
      {
      }
   }
}
