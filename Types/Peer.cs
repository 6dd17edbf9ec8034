/*
 * Peer tracks one link from its owning Site to a neighbor Site: last-seen time, state flags, and
 * LCN and Slot numbers, plus static comparers for sorting peers. Setting Neighbor subscribes to
 * that site's Removed event, so removing the neighbor calls Remove on this peer. Remove raises
 * Removed, either directly or posted to the store's synchronization context, then takes the peer
 * out of its site's Peers and nulls Site and Neighbor. Clear only marks the peer deleted and drops
 * its site. The comparers order by recency, activity, label or site, breaking ties with
 * Site.Compare.
 */
using System;
using System.Threading;
namespace Types
{
    /// <summary>Models a peer network connection.</summary>
    public class Peer
    {
        private Site neighbor;
        public Action<Peer, string> Changed;
        /// <summary>
        /// Raised by Remove with this peer and the reason; it may run later, on the store's
        /// context, rather than inside the call.
        /// </summary>
        public Action<Peer, string> Removed;
        private Site site;
        private bool deleted;
        private DateTime last;
        private bool active;
        private bool failure;
        private bool valid;
        private bool conventional;
        private UInt16 lcn;
        private Byte slot;
        private bool confirmed;
        public Site Site
        {
            get
            {
                return site;
            }
            private set
            {
                site = value;
            }
        }
        public bool Deleted
        {
            get
            {
                return deleted;
            }
            private set
            {
                deleted = value;
            }
        }
        public Site Neighbor
        {
            get
            {
                return neighbor;
            }
            // Unsubscribing from the old neighbor before the swap means a replaced neighbor's
            // removal no longer removes this peer; assigning null just detaches.
            set
            {
                if (neighbor != null)
                {
                    neighbor.Removed -= Neighbor_Removed;
                }

                neighbor = value;

                if (neighbor != null)
                {
                    neighbor.Removed += Neighbor_Removed;
                }
            }
        }
        public DateTime Last
        {
            get
            {
                return last;
            }
            set
            {
                last = value;
            }
        }
        public bool Active
        {
            get
            {
                return active;
            }
            set
            {
                active = value;
            }
        }
        public bool Failure
        {
            get
            {
                return failure;
            }
            set
            {
                failure = value;
            }
        }
        public bool Valid
        {
            get
            {
                return valid;
            }
            set
            {
                valid = value;
            }
        }
        public bool Conventional
        {
            get
            {
                return conventional;
            }
            set
            {
                conventional = value;
            }
        }
        public UInt16 LCN
        {
            get
            {
                return lcn;
            }
            set
            {
                lcn = value;
            }
        }
        public Byte Slot
        {
            get
            {
                return slot;
            }
            set
            {
                slot = value;
            }
        }
        public bool Confirmed
        {
            get
            {
                return confirmed;
            }
            set
            {
                confirmed = value;
            }
        }
        public Peer(Site site)
        {
            Site = site;
        }
        /// <param name="reason">An indication of the reason involved.</param>
/// <summary>Removes this instance with the provided reason.
        /// Fires Removed event if registered.</summary>
        public void Remove(string reason)
        {
            // Handlers run at once when already on the store's context or when no site is set;
            // otherwise the call is queued there, and runs after the rest of this method, so such
            // handlers see Site and Neighbor null and Deleted true.
            if (Site == null || SynchronizationContext.Current == Site.System.Store.Context)
            {
                Removed?.Invoke(this, reason);
            }
            else if (Removed != null)
            {
                Site.System.Store.Context.Post(_ =>
                {
                    Removed?.Invoke(this, reason);
                }, this);
            }

            // This must run before Site is nulled below; the null check covers a peer that has no
            // site.
            this.Site?.Peers.Remove(this);

            Deleted = true;

            Site = null;

            // Going through the property also unsubscribes from the neighbor's Removed event.
            Neighbor = null;
        }
        /// <summary>
        /// Unlike Remove, this raises no event, leaves Site.Peers untouched and keeps the Neighbor
        /// subscription.
        /// </summary>
        public void Clear()
        {
            Deleted = true;

            Site = null;
        }
        void Neighbor_Removed(Site site, string reason)
        {
            // Detaching from the sender first means that, when it is the current neighbor, the
            // Neighbor = null inside Remove has no handler left to unsubscribe.
            site.Removed -= Neighbor_Removed;

            Remove(reason);
        }
        /// <summary>
        /// Newer times sort first: left 10:05 against right 10:00 returns -1, so left comes first.
        /// Equal times fall back to the neighbor comparison.
        /// </summary>
        public static int CompareLast(Peer left, Peer right)
        {
            if (left.Last < right.Last)
            {
                return 1;
            }

            if (left.Last > right.Last)
            {
                return -1;
            }

            return CompareSite(left, right);
        }
        public static int CompareSite(Peer left, Peer right)
        {
            return Site.Compare(left.Neighbor, right.Neighbor);
        }
        /// <summary>
        /// Groups peers by owning site, then orders them by neighbor within each site.
        /// </summary>
        public static int CompareLocalSite(Peer left, Peer right)
        {
            int retain = Site.Compare(left.Site, right.Site);

            if (retain == 0)
            {
                retain = CompareSite(left, right);
            }

            return retain;
        }
        /// <summary>
        /// Reads Site.Label, so both peers need a non-null Site, which Remove and Clear set to
        /// null.
        /// </summary>
        public static int CompareLocalLabel(Peer left, Peer right)
        {
            int retain = left.Site.Label.CompareTo(right.Site.Label);

            if (retain == 0)
            {
                retain = Site.Compare(left.Site, right.Site);
            }

            return retain;
        }
        /// <summary>
        /// Inactive peers sort before active ones: left active with right inactive returns 1. When
        /// both have the same state, the neighbor comparison decides.
        /// </summary>
        public static int CompareActive(Peer left, Peer right)
        {
            if (left.Active)
            {
                return right.Active ? CompareSite(left, right) : 1;
            }

            return right.Active ? -1 : CompareSite(left, right);
        }
        /// <summary>
        /// Both peers need a non-null Neighbor, because its Label is read directly.
        /// </summary>
        public static int CompareLabel(Peer left, Peer right)
        {
            // compare peer by label

            int retain = left.Neighbor.Label.CompareTo(right.Neighbor.Label);

            if (retain != 0)
            {
                return retain;
            }

            return CompareSite(left, right);
        }
        /// <summary>
        /// Orders peers only by neighbor and does not look at any control-related field.
        /// </summary>
        public static int CompareControl(Peer left, Peer right)
        {
            return CompareSite(left, right);
        }
    }

}
