/*
 * Moves talkgroup records and neighbouring-site (peer) records between an XML document and the
 * in-memory system model. On load, ReadGroup resolves a group by its id attribute through
 * GetOrCreateGroup and passes it to ReadGroupFields, while ReadProtoGroup runs the same field
 * reader on the system's prototype group. ReadPeerFields builds a Peer, attaches a new neighbour
 * Site and adds the peer to the site's peer list. On save, WriteGroupFields and WritePeerFields
 * each emit one element and leave out most attributes that hold default values. Every attribute
 * written is read back under the same key, so a key changed on one side must be changed on the
 * other.
 */
using System;
using System.Globalization;
using Types;

namespace Persist {
    public partial class XML {

        //Read the attributes and notes of a group element
        private static bool ReadGroupFields(ElementReader reader, float version, Group group) {
            string label;
            string tag;
            string use;
            string notes;
            uint superGroupId;
            DateTime seen;
            Annunciators annunciator;
            bool hide;
            bool lockout;
            bool ignore;
            byte service;
            ushort mask;
            short rank;
            int color;
            long hits;

            // Each optional attribute is applied only when the reader reports it present and
            // parsed, so a missing attribute leaves whatever value the group already held before
            // this call.
            if (reader.TryReadAttribute(Module.ax<string>(1496357898u), out label)) {
                SetLabel(group, label);
            }

            if (reader.TryReadAttribute(Module.az<string>(1699266296u), out tag)) {
                SetTag(group, tag);
            }

            if (reader.TryReadAttribute(Module.az<string>(2088855218u), out use)) {
                SetUse(group, use);
            }

            // Colour is parsed as hexadecimal. The writer masks it to its low 24 bits before
            // writing, so any upper byte set in memory does not survive a save and reload.
            if (reader.TryReadAttribute(Module.ay<string>(1022766439u), out color, NumberStyles.HexNumber)) {
                SetColor(group, color);
            }

            if (reader.TryReadAttribute(Module.az<string>(1244745887u), out rank)) {
                SetRank(group, rank);
            }

            // Only the parent's id is stored in the file. It is resolved through GetOrCreateGroup
            // in this group's own address system, the same call ReadGroup uses for the group
            // itself.
            if (reader.TryReadAttribute(Module.az<string>(1634334809u), out superGroupId, NumberStyles.Integer)) {
                SetSuperGroup(group, GetOrCreateGroup(GetAddressSystem(group), superGroupId, true));
            }

            // Hits is the one field reset when absent: a missing or unparsable attribute sets it
            // to 0 instead of keeping the earlier value. The writer always emits it.
            if (reader.TryReadAttribute(Module.ax<string>(561970381u), out hits, NumberStyles.Integer)) {
                SetHits(group, hits);
            }
            else {
                SetHits(group, 0L);
            }

            // The same local holds both timestamps in turn. The writer omits a timestamp equal to
            // DateTime.MinValue, so an absent attribute here means it was never set.
            if (reader.TryReadAttribute(Module.aw<string>(4119780186u), out seen)) {
                SetFirstSeen(group, seen);
            }

            if (reader.TryReadAttribute(Module.ba<string>(2295476379u), out seen)) {
                SetLastSeen(group, seen);
            }

            // A second key also feeds SetRank; when both keys are present, this later one decides
            // the rank.
            if (reader.TryReadAttribute(Module.ba<string>(1147550860u), out rank)) {
                SetRank(group, rank);
            }

            // The writer emits hide, lockout and ignore only when they are true, so an absent flag
            // keeps the group's current value.
            if (reader.TryReadAttribute(Module.ax<string>(4090961511u), out hide, false)) {
                SetHide(group, hide);
            }

            if (reader.TryReadAttribute(Module.ay<string>(3436275370u), out lockout, false)) {
                SetLockout(group, lockout);
            }

            //Service and mask exist from version 1.4 on
            if (version >= 1.4f) {
                // A file with version 1.3 skips both attributes even if they are present; only 1.4
                // and later apply them.
                if (reader.TryReadAttribute(Module.aw<string>(791305384u), out service)) {
                    // The stored byte is cast to Services. The writer fills this key from
                    // GetVoice, and only when that value is nonzero.
                    SetService(group, (Services)service);
                }

                if (reader.TryReadAttribute(Module.ba<string>(963350793u), out mask, NumberStyles.Integer)) {
                    SetMask(group, mask);
                }
            }

            // One local is reused for all five Annunciators settings. The writer omits each one
            // that equals Annunciators.Nothing.
            if (reader.TryReadAttribute(Module.aw<string>(2295293052u), out annunciator)) {
                SetJoins(group, annunciator);
            }

            if (reader.TryReadAttribute(Module.aw<string>(2142688974u), out annunciator)) {
                SetCalls(group, annunciator);
            }

            if (reader.TryReadAttribute(Module.ax<string>(3874407808u), out annunciator)) {
                SetPatched(group, annunciator);
            }

            if (reader.TryReadAttribute(Module.aw<string>(4213870583u), out annunciator)) {
                SetEmergencies(group, annunciator);
            }

            if (reader.TryReadAttribute(Module.ay<string>(490715873u), out annunciator)) {
                SetDenials(group, annunciator);
            }

            if (reader.TryReadAttribute(Module.ba<string>(1583904832u), out ignore, false)) {
                SetIgnore(group, ignore);
            }

            ExpectStartElement(reader, Module.aw<string>(1343208015u));
            // Notes are stored as child element text, not as an attribute.
            if (TryReadString(reader, Module.az<string>(2690724318u), out notes)) {
                SetNotes(group, notes);
                // The closing node is consumed only when a notes string was read.
                ReadEndElementNode(reader);
            }

            // Always returns true. ReadGroup and ReadProtoGroup return false themselves when no
            // group element is present, and that is how callers detect the end.
            return true;
        }

        //Read one group element of a system
        private static bool ReadGroup(ElementReader reader, float version, Types.System system) {
            uint groupId;
            Group group;

            if (HasStartElement(reader, Module.aw<string>(1343208015u))) {
                // The id starts at 0, so a group element without a parseable id is resolved as
                // group 0 of the system.
                groupId = 0u;
                reader.TryReadAttribute(Module.az<string>(3248132830u), out groupId, NumberStyles.Integer);
                group = GetOrCreateGroup(system, groupId, true);
                ReadGroupFields(reader, version, group);
                return true;
            }
            return false;
        }

        //Read the prototype group of a system
        private static bool ReadProtoGroup(ElementReader reader, float version, Types.System system) {
            if (HasStartElement(reader, Module.aw<string>(1343208015u))) {
                // The prototype gets the same fields but no id lookup, so any id attribute on the
                // element has no effect here.
                return ReadGroupFields(reader, version, GetProtoGroup(system));
            }

            return false;
        }

        //Write the attributes and notes of a group element
        private static bool WriteGroupFields(AttributeXmlWriter writer, Group group, Origins origins) {

            BeginElement(writer, Module.aw<string>(1343208015u));

            // The id is always written, widened to long.
            writer.SetAttribute(Module.az<string>(3248132830u), (long)GetAddressId(group), Module.ay<string>(1385701249u));

            if (!IsNullOrEmptyText(GetLabel(group))) {
                WriteAttribute(writer, Module.ax<string>(1496357898u), GetLabel(group));
            }

            if (!IsNullOrEmptyText(GetTag(group))) {
                WriteAttribute(writer, Module.az<string>(1699266296u), GetTag(group));
            }

            if (!IsNullOrEmptyText(GetUse(group))) {
                WriteAttribute(writer, Module.az<string>(2088855218u), GetUse(group));
            }

            // For example, 0x7F336699 masked with 16777215 (0xFFFFFF) is written as 0x336699.
            writer.SetAttribute(Module.ay<string>(1022766439u), GetColor(group) & 16777215, Module.ax<string>(654214262u));

            // Rank is always written, even when zero.
            writer.SetAttribute(Module.az<string>(1244745887u), GetRank(group));

            if (GetSuperGroup(group) != null) {
                // The parent is saved by id only. ReadGroupFields resolves it back to a group
                // object when loading.
                writer.SetAttribute(Module.az<string>(1634334809u), (long)GetAddressId(GetSuperGroup(group)), Module.ax<string>(3501478342u));
            }

            writer.SetAttribute(Module.ax<string>(561970381u), GetHits(group), Module.az<string>(1271720758u));

            if (GetFirstSeen(group) != DateTime.MinValue) {
                writer.SetAttribute(Module.aw<string>(4119780186u), GetFirstSeen(group));
            }

            if (GetLastSeen(group) != DateTime.MinValue) {
                writer.SetAttribute(Module.ba<string>(2295476379u), GetLastSeen(group));
            }

            if (GetHide(group)) {
                writer.SetAttribute(Module.ax<string>(4090961511u), GetHide(group));
            }

            if (GetLockout(group)) {
                writer.SetAttribute(Module.ay<string>(3436275370u), GetLockout(group));
            }

            if ((int)GetVoice(group) > 0) {
                writer.SetAttribute(Module.aw<string>(791305384u), (byte)GetVoice(group));
            }

            // A mask of 0 is left out; the reader only applies mask for versions 1.4 and later.
            if (GetMask(group) > 0) {
                writer.SetAttribute(Module.ba<string>(963350793u), (int)GetMask(group), Module.az<string>(1271720758u));
            }

            if (GetJoins(group) != Annunciators.Nothing) {
                writer.SetAttribute(Module.aw<string>(2295293052u), GetJoins(group));
            }

            if (GetCalls(group) != Annunciators.Nothing) {
                writer.SetAttribute(Module.aw<string>(2142688974u), GetCalls(group));
            }

            if (GetPatched(group) != Annunciators.Nothing) {
                writer.SetAttribute(Module.ax<string>(3874407808u), GetPatched(group));
            }

            if (GetDenials(group) != Annunciators.Nothing) {
                writer.SetAttribute(Module.ay<string>(490715873u), GetDenials(group));
            }

            if (GetEmergencies(group) != Annunciators.Nothing) {
                writer.SetAttribute(Module.aw<string>(4213870583u), GetEmergencies(group));
            }

            if (GetIgnore(group)) {
                writer.SetAttribute(Module.ba<string>(1583904832u), GetIgnore(group));
            }

            if (!IsNullOrEmptyText(GetNotes(group))) {
                // Notes are written as a child element, matching TryReadString in ReadGroupFields.
                WriteElementText(writer, Module.az<string>(2690724318u), GetNotes(group));
            }

            EndElement(writer);
            // Whitespace text after the element only affects layout; readers do not depend on it.
            WriteWhitespaceText(writer, Module.aw<string>(587833280u));

            return true;
        }

        //Read one neighbouring site (peer) of a site
        private static bool ReadPeerFields(ElementReader reader, float version, Site site) {
            bool active;
            bool valid;
            bool failure;
            bool conventional;
            ushort siteId;
            uint systemId;
            byte slot;
            DateTime lastSeen;
            Peer peer;
            uint logId;
            Types.System system;

            // Returns false when no peer element starts here, which signals the caller that the
            // peer list has ended.
            if (HasStartElement(reader, Module.aw<string>(3414389624u))) {

                // Without a parseable site id no Peer is created and the other attributes are
                // ignored, but the method still returns true.
                if (reader.TryReadAttribute(Module.ay<string>(2852305173u), out siteId, NumberStyles.Integer)) {
                    peer = CreatePeer(site);

                    // Active is read for every protocol, though the writer emits it only for
                    // APCOP25 systems.
                    if (reader.TryReadAttribute(Module.az<string>(3377995804u), out active, false)) {
                        SetActive(peer, active);
                    }

                    // The extra attributes read depend on the protocol of the owning system:
                    // valid, failure and conventional for APCOP25; slot for DMR and ConnectPlus;
                    // none for the others.
                    if (GetProtocol(GetSystem(site)) == Protocols.APCOP25) {
                        if (reader.TryReadAttribute(Module.az<string>(446589735u), out valid, false)) {
                            SetValid(peer, valid);
                        }

                        if (reader.TryReadAttribute(Module.az<string>(771247170u), out failure, false)) {
                            SetFailure(peer, failure);
                        }

                        if (reader.TryReadAttribute(Module.ax<string>(2178084948u), out conventional, false)) {
                            SetConventional(peer, conventional);
                        }
                    }
                    else if (GetProtocol(GetSystem(site)) == Protocols.DMR || GetProtocol(GetSystem(site)) == Protocols.ConnectPlus) {
                        if (reader.TryReadAttribute(Module.aw<string>(3007445416u), out slot)) {
                            SetSlot(peer, slot);
                        }
                    }

                    if (reader.TryReadAttribute(Module.az<string>(3275107701u), out lastSeen)) {
                        SetPeerLastSeen(peer, lastSeen);
                    }

                    //Neighbour may belong to another system
                    system = GetSystem(site);
                    if (reader.TryReadAttribute(Module.az<string>(251795274u), out systemId, NumberStyles.HexNumber)) {
                        // A foreign system is looked up by its hex id in the same store and under
                        // the same protocol as the current system.
                        system = GetOrCreateSystem(GetStore(GetSystem(site)), GetProtocol(GetSystem(site)), systemId, true, 0u);
                    }

                    // Each peer gets a newly created neighbour Site, even if the same neighbour is
                    // listed more than once.
                    SetPeerNeighbor(peer, CreateSite(system));
                    SetSiteId(GetPeerNeighbor(peer), siteId);

                    if (reader.TryReadAttribute(Module.ay<string>(1515751630u), out logId, NumberStyles.HexNumber)) {
                        SetSiteLogId(GetPeerNeighbor(peer), logId);
                    }

                    // The peer is added to the site's list only after all its fields and its
                    // neighbour are set.
                    GetPeers(site).Add(peer);
                }

                ExpectStartElement(reader, Module.aw<string>(3414389624u));
                return true;
            }

            return false;
        }

        //Write one neighbouring site (peer) element
        private static bool WritePeerFields(AttributeXmlWriter writer, Peer peer, Origins origins) {

            BeginElement(writer, Module.aw<string>(3414389624u));

            writer.SetAttribute(Module.ay<string>(2852305173u), (int)GetSiteId(GetPeerNeighbor(peer)), Module.ba<string>(1790240690u));

            // This is a reference comparison. The system id is written only when the neighbour
            // belongs to a different system object, e.g. a site in system 0x1A2 listing a
            // neighbour in 0x1A3.
            if (!ReferenceEquals(GetSystem(GetPeerNeighbor(peer)), GetSystem(GetPeerSite(peer)))) {
                writer.SetAttribute(Module.az<string>(251795274u), (long)GetSystemId(GetSystem(GetPeerNeighbor(peer))), Module.ax<string>(654214262u));
            }

            // The log id is always written; the reader parses it as hexadecimal.
            writer.SetAttribute(Module.ay<string>(1515751630u), (long)GetSiteLogId(GetPeerNeighbor(peer)), Module.ay<string>(529278641u));

            writer.SetAttribute(Module.az<string>(3275107701u), GetPeerLastSeen(peer));

            if (GetProtocol(GetSystem(GetPeerSite(peer))) == Protocols.APCOP25) {
                // Active and valid are always written for APCOP25, while failure and conventional
                // are written only when true.
                writer.SetAttribute(Module.az<string>(3377995804u), GetPeerActive(peer));
                writer.SetAttribute(Module.az<string>(446589735u), GetPeerValid(peer));

                if (GetPeerFailure(peer)) {
                    writer.SetAttribute(Module.az<string>(771247170u), GetPeerFailure(peer));
                }

                if (GetPeerConventional(peer)) {
                    writer.SetAttribute(Module.ax<string>(2178084948u), GetPeerConventional(peer));
                }
            }
            else if (GetProtocol(GetSystem(GetPeerSite(peer))) == Protocols.DMR || GetProtocol(GetSystem(GetPeerSite(peer))) == Protocols.ConnectPlus) {
                // A slot of 0 is treated as unset and left out, so reading it back leaves the
                // peer's slot unchanged.
                if (GetPeerSlot(peer) > 0) {
                    writer.SetAttribute(Module.aw<string>(3007445416u), GetPeerSlot(peer));
                }
            }

            EndElement(writer);
            // Whitespace text after the peer element only affects layout.
            WriteWhitespaceText(writer, Module.ay<string>(2566495899u));
            return true;
        }
    }
}
