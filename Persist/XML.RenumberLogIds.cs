/*
 * Renumbers the log ids of a store's systems, sites and channels. Ids above a mark are shifted
 * down to follow the highest id below it, and items with id 0 then get fresh ids. Systems come
 * from nested dictionaries; sites are reached both through each system's site collection and its
 * index keyed by log id, and also as peer neighbors. The store counter, read by GetStoreLogId and
 * written by SetLogId, is the state the passes share: the second pass uses it as the base for
 * every shift, and the third pass advances it. Sites and channels are re-keyed in their indexes
 * whenever their id changes.
 */
using System.ServiceModel.Channels;
using System.ServiceModel;
using Extensions;
using System.Collections.Concurrent;
using System.Collections.Generic;

using System.Xml.Serialization;
using Types;
using ClosedXML.Excel;

namespace Persist {
    public partial class XML {
        /// <summary>
        /// Runs three passes: find the highest id below mark, move ids above mark so they
        /// follow the store counter, then number items whose id is 0.
        /// </summary>
        private static void RebalanceStore(Types.Store store, uint mark) {
            // Stays 0 when nothing lies below mark, so with mark 100 an id of 101 later becomes 0
            // + 101 - 100 = 1.
            uint highest = 0u;
            foreach (var systems in GetSystems(store).Values)
            {
                foreach (var sys in systems.Values)
                {
                    // Only ids strictly below mark count here. An id equal to mark is
                    // neither counted nor moved by the second pass.
                    if (GetSystemLogId(sys) < mark && GetSystemLogId(sys) > highest)
                        highest = GetSystemLogId(sys);

                    foreach (var site in GetSites(sys).Values)
                    {
                        if (GetSiteLogId(site) < mark && GetSiteLogId(site) > highest)
                            highest = GetSiteLogId(site);
                    }

                    // Channels are reached through the log-id index of sites, not through
                    // GetSites.
                    foreach (var site in GetSitesByLogId(sys).Values)
                    {
                        foreach (var channel in GetChannels(site).Values)
                        {
                            if (GetChannelLogId(channel) < mark && GetChannelLogId(channel) > highest)
                                highest = GetChannelLogId(channel);
                        }
                    }
                }
            }

            // The counter is fixed here and not changed during the second pass, so every shifted
            // id uses the same base.
            SetLogId(store, highest);
            // Guards against shifting a site twice, since one site can be reached from GetSites,
            // from the log-id index and as another site's peer neighbor. With counter 40 and mark
            // 100, an id of 250 becomes 190, which is still above mark and would otherwise shift
            // again to 130.
            var moved = new HashSet<Types.Site>();

            foreach (var systems in GetSystems(store).Values)
            {
                foreach (var sys in systems.Values)
                {
                    if (GetSystemLogId(sys) > mark)
                    {
                        // This keeps the gap above mark. With a counter of 40, mark 100 and
                        // an id of 103, the new id is 40 + 103 - 100 = 43.
                        SetSystemLogId(sys, GetStoreLogId(store) + GetSystemLogId(sys) - mark);
                        // From here highest covers shifted ids too, so the counter set after this
                        // pass exceeds every id.
                        highest = MaxUint(GetSystemLogId(sys), highest);
                    }

                    foreach (var site in GetSites(sys).Values)
                    {
                        if (GetSiteLogId(site) > mark && moved.Add(site))
                        {
                            // The index is keyed by the old id, so the entry is removed before the
                            // id changes and added back under the new one.
                            Extensions.Extensions.Remove<uint, Types.Site>(GetSitesByLogId(sys), GetSiteLogId(site), site);
                            SetSiteLogId(site, GetStoreLogId(store) + GetSiteLogId(site) - mark);
                            GetSitesByLogId(sys)[GetSiteLogId(site)] = site;
                            highest = MaxUint(GetSiteLogId(site), highest);
                        }

                        foreach (var peer in GetPeers(site))
                        {
                            if (GetSiteLogId(GetPeerNeighbor(peer)) > mark && moved.Add(GetPeerNeighbor(peer)))
                            {
                                // The neighbor can belong to a different system, so that system's
                                // own index is used.
                                var nbIndex = GetSitesByLogId(GetSystem(GetPeerNeighbor(peer)));
                                Types.Site held;
                                // Re-keying happens only when the index entry under the old id is
                                // this very object. Otherwise only the id changes, and whatever
                                // the index holds is left alone.
                                var indexed = nbIndex.TryGetValue(GetSiteLogId(GetPeerNeighbor(peer)), out held) && ReferenceEquals(held, GetPeerNeighbor(peer));
                                if (indexed) Extensions.Extensions.Remove<uint, Types.Site>(nbIndex, GetSiteLogId(GetPeerNeighbor(peer)), GetPeerNeighbor(peer));
                                SetSiteLogId(GetPeerNeighbor(peer), GetStoreLogId(store) + GetSiteLogId(GetPeerNeighbor(peer)) - mark);
                                if (indexed) nbIndex[GetSiteLogId(GetPeerNeighbor(peer))] = GetPeerNeighbor(peer);
                                highest = MaxUint(GetSiteLogId(GetPeerNeighbor(peer)), highest);
                            }
                        }
                    }

                    // A copy is enumerated because the loop body removes and adds entries in this
                    // same dictionary, which would break enumeration of the dictionary itself.
                    var allsites = new List<Types.Site>(GetSitesByLogId(sys).Values);
                    foreach (var site in allsites)
                    {
                        if (GetSiteLogId(site) > mark && moved.Add(site))
                        {
                            Extensions.Extensions.Remove<uint, Types.Site>(GetSitesByLogId(sys), GetSiteLogId(site), site);
                            SetSiteLogId(site, GetStoreLogId(store) + GetSiteLogId(site) - mark);
                            GetSitesByLogId(sys)[GetSiteLogId(site)] = site;
                            highest = MaxUint(GetSiteLogId(site), highest);
                        }

                        foreach (var ch in GetChannels(site).Values)
                        {
                            // No moved set is used for channels because each site, and so each of
                            // its channels, appears once in the copied list.
                            if (GetChannelLogId(ch) > mark)
                            {
                                // The system's channel index is keyed by log id, so the channel is
                                // removed under its old id and stored under its new one.
                                Extensions.Extensions.Remove<uint, Types.Channel>(GetSystemChannels(sys), GetChannelLogId(ch), ch);
                                SetChannelLogId(ch, GetStoreLogId(store) + GetChannelLogId(ch) - mark);
                                GetSystemChannels(sys)[GetChannelLogId(ch)] = ch;
                                highest = MaxUint(GetChannelLogId(ch), highest);
                            }
                        }

                        foreach (var peer in GetPeers(site))
                        {
                            if (GetSiteLogId(GetPeerNeighbor(peer)) > mark && moved.Add(GetPeerNeighbor(peer)))
                            {
                                var nbIndex = GetSitesByLogId(GetSystem(GetPeerNeighbor(peer)));
                                Types.Site held;
                                var indexed = nbIndex.TryGetValue(GetSiteLogId(GetPeerNeighbor(peer)), out held) && ReferenceEquals(held, GetPeerNeighbor(peer));
                                if (indexed) Extensions.Extensions.Remove<uint, Types.Site>(nbIndex, GetSiteLogId(GetPeerNeighbor(peer)), GetPeerNeighbor(peer));
                                SetSiteLogId(GetPeerNeighbor(peer), GetStoreLogId(store) + GetSiteLogId(GetPeerNeighbor(peer)) - mark);
                                if (indexed) nbIndex[GetSiteLogId(GetPeerNeighbor(peer))] = GetPeerNeighbor(peer);
                                highest = MaxUint(GetSiteLogId(GetPeerNeighbor(peer)), highest);
                            }
                        }
                    }
                }
            }

            // Fresh ids handed out in the third pass now start above every id that remains after
            // shifting.
            SetLogId(store, highest);

            foreach (var systems in GetSystems(store).Values)
            {
                foreach (var sys in systems.Values)
                {
                    if (GetSystemLogId(sys) == 0u)
                    {
                        // Each zero id takes the counter plus one and the counter advances with
                        // it, so with counter 43 two such items get 44 and 45.
                        var systemLogId = GetStoreLogId(store) + 1u;
                        SetLogId(store, systemLogId);
                        SetSystemLogId(sys, systemLogId);
                    }

                    foreach (var site in GetSites(sys).Values)
                    {
                        if (GetSiteLogId(site) == 0u)
                        {
                            var siteLogId = GetStoreLogId(store) + 1u;
                            SetLogId(store, siteLogId);
                            SetSiteLogId(site, siteLogId);
                            // The site is added to the index so that the loop below, which walks
                            // the index, also visits it.
                            GetSitesByLogId(sys)[GetSiteLogId(site)] = site;
                        }
                    }

                    foreach (var site in GetSitesByLogId(sys).Values)
                    {
                        foreach (var peer in GetPeers(site))
                        {
                            Types.Site peerSite = null;

                            // A neighbor that still has id 0, or is not found in its system's
                            // index, is replaced by the result of GetOrCreateSite, looked up by
                            // the neighbor's site id.
                            if (GetSiteLogId(GetPeerNeighbor(peer)) == 0u
                                || !GetSitesByLogId(GetSystem(GetPeerNeighbor(peer))).TryGetValue(GetSiteLogId(GetPeerNeighbor(peer)), out peerSite))
                            {
                                SetPeerNeighbor(peer, GetOrCreateSite(GetSystem(GetPeerNeighbor(peer)), GetSiteId(GetPeerNeighbor(peer)), true));
                                continue;
                            }

                            // The peer is pointed at the instance held in the index, so peers and
                            // index refer to the same object.
                            SetPeerNeighbor(peer, peerSite);
                        }

                        foreach (var ch in GetChannels(site).Values)
                        {
                            if (GetChannelLogId(ch) == 0u)
                            {
                                var channelLogId = GetStoreLogId(store) + 1u;
                                SetLogId(store, channelLogId);
                                SetChannelLogId(ch, channelLogId);
                                // The channel is registered in its system's channel index under
                                // its new id.
                                GetSystemChannels(sys)[GetChannelLogId(ch)] = ch;
                            }
                        }
                    }
                }
            }
        }
    }
}
