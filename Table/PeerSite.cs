/*
 * Mirrors the peers of a Types.Site as a bindable list of Format.PeerSimple wrappers. Existing
 * peers are wrapped up front, and PeerAdded appends later ones. Each wrapper's Changed and Removed
 * events refresh or drop its row. Sorting reorders the backing list in place using comparers
 * chosen by column name, and Close releases the wrappers and the site subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevAge.ComponentModel;

namespace Table
{
    public class PeerSite : BoundList<Format.PeerSimple>
    {
        Types.Site site;

        public PeerSite(Types.Site site) : base( new List<Format.PeerSimple>() )
        {
            this.site = site;

            site.PeerAdded += new Action<Types.Peer, string>(OnPeerAdded);

            foreach (var peer in site.Peers)
            {
                Format.PeerSimple format = new Format.PeerSimple(peer);
                format.Removed += new Action<Format.PeerSimple, string>(OnPeerRemoved);
                format.Changed += new Action<Format.PeerSimple, string>(OnPeerChanged);
                // Added directly to the backing list, with no per-row notification, before the
                // initial sort.
                mList.Add(format);
            }

            this.AllowNew = false;

            // Applies the sort column and direction stored on the site's peer view.
            this.ApplySort(site.uiPeers.Sort, site.uiPeers.Ascending);
        }

        private void OnPeerAdded(Types.Peer peer, string reason)
        {
            Format.PeerSimple format = new Format.PeerSimple(peer);
            format.Removed += new Action<Format.PeerSimple, string>(OnPeerRemoved);
            format.Changed += new Action<Format.PeerSimple, string>(OnPeerChanged);
            // Index of the row about to be appended, e.g. 2 when the list holds 2 peers.
            int i = mList.Count;

            mList.Add(format);

            base.RowAdded(i);
        }

        private void OnPeerChanged(Format.PeerSimple format, string reason)
        {
            base.RowChanged(format);
        }

        private void OnPeerRemoved(Format.PeerSimple format, string reason)
        {
            // Unhooked first so the removed wrapper stops reaching this list.
            format.Removed -= new Action<Format.PeerSimple, string>(OnPeerRemoved);

            format.Changed -= new Action<Format.PeerSimple, string>(OnPeerChanged);

            base.RemoveAt(base.IndexOf(format));
        }

        public void Close()
        {
            foreach (Format.PeerSimple peer in mList)
            {
                peer.Dissolve();
            }

            if (site != null) site.PeerAdded -= new Action<Types.Peer, string>(OnPeerAdded);

            // Empties the backing list directly once every wrapper has been dissolved.
            mList.Clear();
        }

        public override void ApplySort(ListSortDescriptionCollection sorts)
        {
            List<Format.PeerSimple> peers_format = ((List<Format.PeerSimple>)mList);

            peers_format.Sort(
                delegate(Format.PeerSimple left, Format.PeerSimple right)
                {
                    int sort = 0;

                    // Descriptions are tried in order until one gives a nonzero result. Columns
                    // with no comparer are skipped, and if none differ the two items compare
                    // equal.
                    foreach (ListSortDescription sort_by in sorts)
                    {
                        Comparison<Types.Peer> comparison = Format.Peer.Choose(sort_by.PropertyDescriptor.Name);
                        if (comparison != null)
                        {
                            sort = comparison(left.Bind, right.Bind);

                            // The comparison runs left to right, and only Descending flips its
                            // sign.
                            if (sort_by.SortDirection == ListSortDirection.Descending) sort = -sort;

                            if (sort != 0) break;
                        }
                    }

                    return sort;
                }
            );

            this.OnListChanged(new global::System.ComponentModel.ListChangedEventArgs(global::System.ComponentModel.ListChangedType.Reset, -1));
        }
    }
}
