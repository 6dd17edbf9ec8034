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
        /// Runs three passes: find the highest id below maxTime, move ids above maxTime so they
        /// follow the store counter, then number items whose id is 0.
        /// </summary>
        private static void RebalanceStore(Types.Store store, uint maxTime) {
            uint maxExpTime = 0u;
            foreach (var systems in GetSystems(store).Values)
            {
                foreach (var sys in systems.Values)
                {
                    // Only ids strictly below maxTime count here. An id equal to maxTime is
                    // neither counted nor moved by the second pass.
                    if (GetSystemLogId(sys) < maxTime && GetSystemLogId(sys) > maxExpTime)
                        maxExpTime = GetSystemLogId(sys);

                    foreach (var site in GetSites(sys).Values)
                    {
                        if (GetSiteLogId(site) < maxTime && GetSiteLogId(site) > maxExpTime)
                            maxExpTime = GetSiteLogId(site);
                    }

                    foreach (var site in GetSitesByLogId(sys).Values)
                    {
                        foreach (var channel in GetChannels(site).Values)
                        {
                            if (GetChannelLogId(channel) < maxTime && GetChannelLogId(channel) > maxExpTime)
                                maxExpTime = GetChannelLogId(channel);
                        }
                    }
                }
            }

            // The counter is reset to the highest kept id, so moved ids start just after it.
            SetLogId(store, maxExpTime);
            var moved = new HashSet<Types.Site>();

            foreach (var systems in GetSystems(store).Values)
            {
                foreach (var sys in systems.Values)
                {
                    if (GetSystemLogId(sys) > maxTime)
                    {
                        // This keeps the gap above maxTime. With a counter of 40, maxTime 100 and
                        // an id of 103, the new id is 40 + 103 - 100 = 43.
                        SetSystemLogId(sys, GetStoreLogId(store) + GetSystemLogId(sys) - maxTime);
                        maxExpTime = MaxUint(GetSystemLogId(sys), maxExpTime);
                    }

                    foreach (var site in GetSites(sys).Values)
                    {
                        if (GetSiteLogId(site) > maxTime && moved.Add(site))
                        {
                            // Remove the entry under the old key before renumbering and re-add it
                            // under the new one, so the index has no stale key.
                            Extensions.Extensions.Remove<uint, Types.Site>(GetSitesByLogId(sys), GetSiteLogId(site), site);
                            SetSiteLogId(site, GetStoreLogId(store) + GetSiteLogId(site) - maxTime);
                            GetSitesByLogId(sys)[GetSiteLogId(site)] = site;
                            maxExpTime = MaxUint(GetSiteLogId(site), maxExpTime);
                        }

                        foreach (var peer in GetPeers(site))
                        {
                            if (GetSiteLogId(GetPeerNeighbor(peer)) > maxTime && moved.Add(GetPeerNeighbor(peer)))
                            {
                                var nbIndex = GetSitesByLogId(GetSystem(GetPeerNeighbor(peer)));
                                Types.Site held;
                                var indexed = nbIndex.TryGetValue(GetSiteLogId(GetPeerNeighbor(peer)), out held) && ReferenceEquals(held, GetPeerNeighbor(peer));
                                if (indexed) Extensions.Extensions.Remove<uint, Types.Site>(nbIndex, GetSiteLogId(GetPeerNeighbor(peer)), GetPeerNeighbor(peer));
                                SetSiteLogId(GetPeerNeighbor(peer), GetStoreLogId(store) + GetSiteLogId(GetPeerNeighbor(peer)) - maxTime);
                                if (indexed) nbIndex[GetSiteLogId(GetPeerNeighbor(peer))] = GetPeerNeighbor(peer);
                                maxExpTime = MaxUint(GetSiteLogId(GetPeerNeighbor(peer)), maxExpTime);
                            }
                        }
                    }

                    // Take a copy because the loop below removes and re-adds entries in this same
                    // dictionary.
                    var allsites = new List<Types.Site>(GetSitesByLogId(sys).Values);
                    foreach (var site in allsites)
                    {
                        if (GetSiteLogId(site) > maxTime && moved.Add(site))
                        {
                            Extensions.Extensions.Remove<uint, Types.Site>(GetSitesByLogId(sys), GetSiteLogId(site), site);
                            SetSiteLogId(site, GetStoreLogId(store) + GetSiteLogId(site) - maxTime);
                            GetSitesByLogId(sys)[GetSiteLogId(site)] = site;
                            maxExpTime = MaxUint(GetSiteLogId(site), maxExpTime);
                        }

                        foreach (var ch in GetChannels(site).Values)
                        {
                            if (GetChannelLogId(ch) > maxTime)
                            {
                                // Channels are indexed per system, not per site, so the system's
                                // channel index is re-keyed here.
                                Extensions.Extensions.Remove<uint, Types.Channel>(GetSystemChannels(sys), GetChannelLogId(ch), ch);
                                SetChannelLogId(ch, GetStoreLogId(store) + GetChannelLogId(ch) - maxTime);
                                GetSystemChannels(sys)[GetChannelLogId(ch)] = ch;
                                maxExpTime = MaxUint(GetChannelLogId(ch), maxExpTime);
                            }
                        }

                        foreach (var peer in GetPeers(site))
                        {
                            if (GetSiteLogId(GetPeerNeighbor(peer)) > maxTime && moved.Add(GetPeerNeighbor(peer)))
                            {
                                var nbIndex = GetSitesByLogId(GetSystem(GetPeerNeighbor(peer)));
                                Types.Site held;
                                var indexed = nbIndex.TryGetValue(GetSiteLogId(GetPeerNeighbor(peer)), out held) && ReferenceEquals(held, GetPeerNeighbor(peer));
                                if (indexed) Extensions.Extensions.Remove<uint, Types.Site>(nbIndex, GetSiteLogId(GetPeerNeighbor(peer)), GetPeerNeighbor(peer));
                                SetSiteLogId(GetPeerNeighbor(peer), GetStoreLogId(store) + GetSiteLogId(GetPeerNeighbor(peer)) - maxTime);
                                if (indexed) nbIndex[GetSiteLogId(GetPeerNeighbor(peer))] = GetPeerNeighbor(peer);
                                maxExpTime = MaxUint(GetSiteLogId(GetPeerNeighbor(peer)), maxExpTime);
                            }
                        }
                    }
                }
            }

            // The counter now holds the highest moved id, so the numbering of 0 ids continues
            // after every moved id.
            SetLogId(store, maxExpTime);

            foreach (var systems in GetSystems(store).Values)
            {
                foreach (var sys in systems.Values)
                {
                    // An id of 0 marks an unnumbered item. It takes counter + 1, and the counter
                    // moves up so the next item gets a new number.
                    if (GetSystemLogId(sys) == 0u)
                    {
                        var sysTimestamp = GetStoreLogId(store) + 1u;
                        SetLogId(store, sysTimestamp);
                        SetSystemLogId(sys, sysTimestamp);
                    }

                    foreach (var dev in GetSites(sys).Values)
                    {
                        if (GetSiteLogId(dev) == 0u)
                        {
                            var devTimestamp = GetStoreLogId(store) + 1u;
                            SetLogId(store, devTimestamp);
                            SetSiteLogId(dev, devTimestamp);
                            // Index the newly numbered site so the peer pass below can find it by
                            // id.
                            GetSitesByLogId(sys)[GetSiteLogId(dev)] = dev;
                        }
                    }

                    // This pass runs after the 0 sites are numbered, so those sites and their
                    // peers are included.
                    foreach (var dev in GetSitesByLogId(sys).Values)
                    {
                        foreach (var peer in GetPeers(dev))
                        {
                            Types.Site peerSite = null;

                            // The neighbour is relinked to the instance held in its own system's
                            // index. If its id is 0 or not in that index, a site is fetched or
                            // created from its site id instead.
                            if (GetSiteLogId(GetPeerNeighbor(peer)) == 0u
                                || !GetSitesByLogId(GetSystem(GetPeerNeighbor(peer))).TryGetValue(GetSiteLogId(GetPeerNeighbor(peer)), out peerSite))
                            {
                                SetPeerNeighbor(peer, GetOrCreateSite(GetSystem(GetPeerNeighbor(peer)), GetSiteId(GetPeerNeighbor(peer)), true));
                                continue;
                            }

                            SetPeerNeighbor(peer, peerSite);
                        }

                        foreach (var ch in GetChannels(dev).Values)
                        {
                            if (GetChannelLogId(ch) == 0u)
                            {
                                var chTimestamp = GetStoreLogId(store) + 1u;
                                SetLogId(store, chTimestamp);
                                SetChannelLogId(ch, chTimestamp);
                                GetSystemChannels(sys)[GetChannelLogId(ch)] = ch;
                            }
                        }
                    }
                }
            }
        }
    }
}
