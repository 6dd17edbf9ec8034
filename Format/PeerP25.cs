/*
 * Wraps a Types.Peer as a read-only grid row. Its properties format the peer's neighbor site,
 * zone, control channel, last timestamp and status flags, and attributes set each column's width,
 * caption and alignment. The constructor subscribes to the peer's Changed and Removed delegates. A
 * change is re-raised as PropertyChanged and then as this row's own Changed. A removal is
 * forwarded through Removed and then calls Dissolve, which unsubscribes and clears Bind.
 * GridPeersP25 passes the PeerP25 type to its Grid base.
 */
using System;
using System.ComponentModel;
using DevAge.Drawing;
using DevAge.Text.FixedLength;
using Types;
using System.Collections.Concurrent;

namespace Format {
  public class PeerP25 : Peer {
    public Action<PeerP25, string> Changed;
    public Action<PeerP25, string> Removed;
    public event PropertyChangedEventHandler PropertyChanged;

    [ReadOnly(true)]
    [Width(64)]
    [DisplayName("Zone")]
    [Alignment(ContentAlignment.MiddleRight)]
    public string Zone {
      // The null-conditional chain returns an empty string when there is no bound peer, neighbor
      // or neighbor system. The getters below dereference Bind and Neighbor directly, so they only
      // work while the row is bound.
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
      // Shows the frequency when the neighbor's channel table has an entry for Bind.LCN with Hertz
      // above 0. A missing entry, or Hertz of 0, falls back to the formatted LCN.
      get { Types.Channel ch;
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

    public PeerP25(Types.Peer self) : base(self) {
      // Delegate.Combine keeps any handlers already attached to the peer and appends this row's
      // handlers after them.
      Bind.Removed = (Action<Types.Peer, string>) Delegate.Combine(Bind.Removed, new Action<Types.Peer, string>(Peer_Removed));
      Bind.Changed = (Action<Types.Peer, string>) Delegate.Combine(Bind.Changed, new Action<Types.Peer, string>(Peer_Changed));
    }

    public void Dissolve() {
      if(Bind == null)
        return;
      // Delegate.Remove matches on target and method, so a new delegate for the same method on
      // this instance removes the one added in the constructor.
      Bind.Changed = (Action<Types.Peer, string>) Delegate.Remove(Bind.Changed, new Action<Types.Peer, string>(Peer_Changed));
      Bind.Removed = (Action<Types.Peer, string>) Delegate.Remove(Bind.Removed, new Action<Types.Peer, string>(Peer_Removed));
      // Clearing this row's own delegates drops its subscribers. Setting Bind to null makes a
      // repeated Dissolve call return at once.
      Changed = null;
      Removed = null;
      Bind = null;
    }

    private void Peer_Removed(Types.Peer peer, string property) {
      // Removed subscribers run before Dissolve, so they still see Bind set.
      Removed?.Invoke(this, property);
      Dissolve();
    }

    void Peer_Changed(Types.Peer peer, string property) {
      // PropertyChanged is raised before Changed, and both pass the peer's property name on
      // unchanged.
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
      Changed?.Invoke(this, property);
    }
  }

  public class GridPeersP25 : Grid {

    public GridPeersP25(UI.Grid grid) : base(typeof(PeerP25), grid) {
    }
  }
}
