/*
 * Wraps a Types.Peer as a read-only grid row that shows both ends of the link: the local site and
 * label, then the neighbor's zone, site, label and control channel, the last timestamp and the
 * status flags. The constructor hooks the peer's Changed and Removed delegates. Changes go out as
 * PropertyChanged and then as this row's Changed. A removal goes out through Removed and is
 * followed by Dissolve. Dissolve unhooks the handlers and clears Bind and Format, so the row can't
 * be used after that.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using DevAge.Drawing;
using DevAge.Text.FixedLength;
using Types;

namespace Format {
  public class PeerP25Local : Peer {
    public Action<PeerP25Local, string> Changed;
    public Action<PeerP25Local, string> Removed;
    public event PropertyChangedEventHandler PropertyChanged;

    [ReadOnly(true)]
    [Width(64)]
    [DisplayName("Local")]
    [Alignment(ContentAlignment.MiddleRight)]
    public string Local {
      // Local formats the peer's own Site, while Remote below formats Neighbor. The two columns
      // share the caption "Label" for their labels.
      get { return this.Format.Site(Bind.Site.ID); }
    }

    [ReadOnly(true)]
    [Width(96)]
    [DisplayName("Label")]
    public string LocalLabel {
      get { return Bind.Site.Label; }
    }

    [ReadOnly(true)]
    [Width(64)]
    [DisplayName("Zone")]
    [Alignment(ContentAlignment.MiddleRight)]
    public string Zone {
      // After Dissolve, Zone still returns an empty string, because the null check on Bind
      // short-circuits before Format is used. Every other getter needs both Bind and Format.
      get { return Bind?.Neighbor?.System == null ? string.Empty : this.Format.System(Bind.Neighbor.System.ID); }
    }

    [ReadOnly(true)]
    [Width(64)]
    [DisplayName("Remote")]
    [Alignment(ContentAlignment.MiddleRight)]
    public string Remote {
      get { return this.Format.Site(Bind.Neighbor.ID); }
    }

    [ReadOnly(true)]
    [Width(96)]
    [DisplayName("Label")]
    public string RemoteLabel {
      get { return Bind.Neighbor.Label; }
    }

    [ReadOnly(true)]
    [Width(64)]
    [DisplayName("Control")]
    [Alignment(ContentAlignment.MiddleRight)]
    public string Control {
      get { Types.Channel ch;
            // Falls back to the formatted LCN when the neighbor has no channel for Bind.LCN or
            // that channel's Hertz is 0.
            return Bind.Neighbor.Channels.TryGetValue(Bind.LCN, out ch) 
            && ch.Hertz > 0 ? this.Format.Hertz(ch.Hertz) : this.Format.LCN(Bind.LCN);
      }
    }

    [ReadOnly(true)]
    [Width(96)]
    [DisplayName("Last")]
    [Alignment(ContentAlignment.MiddleCenter)]
    public string Last {
      get { return this.Format.Stamp(Bind.Last, true); }
    }

    [ReadOnly(true)]
    [Width(48)]
    [DisplayName("Active")]
    [Alignment(ContentAlignment.MiddleCenter)]
    public bool Active {
      get { return Bind.Active; }
    }

    [ReadOnly(true)]
    [Width(48)]
    [DisplayName("Valid")]
    [Alignment(ContentAlignment.MiddleCenter)]
    public bool Valid {
      get { return Bind.Valid; }
    }

    [ReadOnly(true)]
    [Width(48)]
    [DisplayName("Failed")]
    [Alignment(ContentAlignment.MiddleCenter)]
    public bool Failed {
      get { return Bind.Failure; }
    }

    [ReadOnly(true)]
    [Width(48)]
    [DisplayName("Conventional")]
    [Alignment(ContentAlignment.MiddleCenter)]
    public bool Conventional {
      get { return Bind.Conventional; }
    }

    public PeerP25Local(Types.Peer self) : base(self) {
      // Combining with the existing delegate leaves other handlers on the peer in place.
      Bind.Removed = (Action<Types.Peer, string>) Delegate.Combine(Bind.Removed, new Action<Types.Peer, string>(Peer_Removed));
      Bind.Changed = (Action<Types.Peer, string>) Delegate.Combine(Bind.Changed, new Action<Types.Peer, string>(Peer_Changed));
    }

    public void Dissolve() {
      if(Bind == null)
        return;
      // A new delegate for the same instance method compares equal to the one combined in the
      // constructor, so exactly that handler is removed.
      Bind.Changed = (Action<Types.Peer, string>) Delegate.Remove(Bind.Changed, new Action<Types.Peer, string>(Peer_Changed));
      Bind.Removed = (Action<Types.Peer, string>) Delegate.Remove(Bind.Removed, new Action<Types.Peer, string>(Peer_Removed));
      Changed = null;
      Removed = null;
      Bind = null;
      // Unlike the other row type, this one also drops its Format reference.
      this.Format = null;
    }

    private void Peer_Removed(Types.Peer peer, string property) {
      // Subscribers are notified while Bind is still set, because Dissolve runs only afterwards.
      Removed?.Invoke(this, property);
      Dissolve();
    }

    void Peer_Changed(Types.Peer peer, string property) {
      // The same property name reaches both PropertyChanged and Changed, in that order.
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
      Changed?.Invoke(this, property);
    }
  }
}
