/*
 * Reads and writes one site element of the XML model store, mapping its attributes and child
 * elements onto a Types.Site through accessor helpers. ReadSiteRecord finds or creates the site in
 * the system's site dictionary and copies the attributes. It then reads child elements in a fixed
 * sequence: properties, bands, channels, peers, notes, grids, frame and info. WriteSiteRecord
 * emits the same sequence, so any change to one method's order must be made in the other; log id,
 * split, span, properties and layout data are written only for Local origins. TryReadString reads
 * optional text elements such as the notes.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Persist
{

    //Represents an Xml serialization for the model elements.
    public partial class XML
    {
        #region File

        //Extracts a site record from the specified stream into the system.
        static bool ReadSiteRecord(ElementReader reader, float version, Types.System system)
        {
            DateTime seen;
            ushort id = 0, access = 0;
            uint logId = 0u, sid = 0u;
            bool shuffle = false;
            string label, notes;
            bool replace = false;
            ushort controlLcn = 0;
            // Starts at 193, the same value SetSiteSplit receives when the split attribute is
            // missing.
            int split = 193;
            Types.Annunciators annunciators = 0;
            Types.Site site = null;
            string tag;
            Types.Channel control;

            //Only process site elements.
            if (HasStartElement(reader, Module.ay<string>(4149793341u)))
            {
                //Extract the site identity.
                reader.TryReadAttribute(Module.ay<string>(918927177u), out id, System.Globalization.NumberStyles.Integer);
                // The replace flag is read under one attribute name and, if that is absent, under
                // a second name. The second name is the one WriteSiteRecord emits with value 1.
                if (!reader.TryReadAttribute(Module.az<string>(502032068u), out replace, false))
                    reader.TryReadAttribute(Module.ba<string>(1698604596u), out replace, false);

                //Reuse the stored log identifier or allocate a new one.
                if (GetOrigins(GetStore(system)) == Types.Origins.Local &&
                    reader.TryReadAttribute(Module.ay<string>(1437620880u), out logId, System.Globalization.NumberStyles.HexNumber) &&
                    logId > 0u)
                    site = GetOrCreateSite(system, id, logId, !replace);
                else
                {
                    // Reached when the store is not Local, or when the log id attribute is missing
                    // or zero. The store counter is advanced and its new value becomes the log id;
                    // for example, a counter of 41 gives the site 42 and leaves the counter at 42.
                    Types.Store store = GetStore(system);
                    uint next = GetStoreLogId(store) + 1u;
                    SetLogId(store, next);
                    // GetOrCreateSite receives true only when the id is not yet in the dictionary.
                    // An id that is already taken sets replace, so the existing entry is removed
                    // before registration.
                    if (!GetSites(system).ContainsKey(id))
                    {
                        site = GetOrCreateSite(system, id, next, true);
                        replace = false;
                    }
                    else
                    {
                        site = GetOrCreateSite(system, id, next, false);
                        replace = true;
                    }
                }

                //Register the site.
                if (replace && GetSites(system).Values.Contains(site))
                    Extensions.Extensions.Remove<ushort, Types.Site>(GetSites(system), GetSiteId(site), site);
                // Stores the site under its own id after the optional removal, so this site ends
                // up under that key even when replace is false.
                GetSites(system)[GetSiteId(site)] = site;

                //Extract the site attributes.
                if (reader.TryReadAttribute(Module.aw<string>(231757098u), out label))
                    SetLabel(site, label);
                // The one seen variable is reused for both timestamps. Each setter runs only if
                // its attribute parsed.
                if (reader.TryReadAttribute(Module.ax<string>(2065810714u), out seen))
                    SetFirstSeen(site, seen);
                if (reader.TryReadAttribute(Module.ba<string>(2295476379u), out seen))
                    SetLastSeen(site, seen);
                // The sid is parsed as an integer, while access, the control LCN and the log id
                // are parsed as hex.
                if (reader.TryReadAttribute(Module.ba<string>(435360727u), out sid, System.Globalization.NumberStyles.Integer))
                    SetSiteSid(site, sid);
                if (reader.TryReadAttribute(Module.az<string>(47511659u), out access, System.Globalization.NumberStyles.HexNumber))
                    SetSiteAccess(site, access);
                if (reader.TryReadAttribute(Module.ax<string>(4283444038u), out shuffle, false))
                    SetShuffle(site, shuffle);
                // One annunciators variable is reused for the emergency, failsoft and login
                // attributes. Each setter sees only a value parsed for its own attribute.
                if (reader.TryReadAttribute(Module.ba<string>(3880683749u), out annunciators))
                    SetSiteEmergencies(site, annunciators);
                if (reader.TryReadAttribute(Module.az<string>(1095904605u), out annunciators))
                    SetSiteFailsoft(site, annunciators);
                if (reader.TryReadAttribute(Module.ax<string>(3565610224u), out annunciators))
                    SetSiteLogins(site, annunciators);
                tag = string.Empty;
                if (reader.TryReadAttribute(Module.aw<string>(2803973312u), out tag))
                    SetTag(site, tag);
                // Kept in a local and resolved only after the channel loop, because this element's
                // channels are not read until then. If the attribute is absent it stays 0.
                reader.TryReadAttribute(Module.ba<string>(3191247993u), out controlLcn, System.Globalization.NumberStyles.HexNumber);
                if (reader.TryReadAttribute(Module.ba<string>(1170305237u), out split, System.Globalization.NumberStyles.Integer))
                    SetSiteSplit(site, split);
                else
                    SetSiteSplit(site, 193);
                // The span is read while the reader is still on the start tag, alongside the other
                // attributes.
                ReadSpan(reader, GetSiteSpan(site));

                //An empty element holds no further content.
                if (IsEmptyElementNode(reader))
                {
                    // An empty site element has no children and no end tag. The reader moves past
                    // it and the method returns before any child reads.
                    ExpectStartElement(reader, Module.ay<string>(4149793341u));
                    return true;
                }
                ExpectStartElement(reader, Module.ay<string>(4149793341u));

                #region Elements

                // Each ReadBand, ReadChannel, ReadPeerFields and ReadSiteGrid call that returns
                // true has read one child. The loops stop at the first element of another kind, so
                // the child order must match WriteSiteRecord's.
                ReadProperties(reader, GetSitePersist(site));
                while (ReadBand(reader, site))
                {
                }
                while (ReadChannel(reader, version, site))
                {
                }

                //Resolve the control channel.
                control = null;
                // If no channel has the stored LCN, the site's control channel is left unchanged.
                if (GetChannels(site).TryGetValue(controlLcn, out control))
                    SetSiteControl(site, control);

                while (ReadPeerFields(reader, version, site))
                {
                }
                if (TryReadString(reader, Module.ay<string>(101067337u), out notes))
                    SetNotes(site, notes);
                // The loop runs until ReadSiteGrid reports nothing more to consume. Its body is
                // intentionally empty.
                while (ReadSiteGrid(reader, site))
                {
                }
                // Frame and info follow the grids, the same order WriteSiteRecord uses.
                ReadFrame(reader, GetSiteFrame(site));

                #endregion

                ReadInfo(reader, GetSiteInfo(site));
                try
                {
                    // Any exception thrown while reading the closing tag is discarded, and the
                    // record still counts as read.
                    ReadEndElementNode(reader);
                }
                catch (Exception)
                {
                }
                return true;
            }
            // Reached only when the current element is not a site element.
            return false;
        }

        // Saves the site to the specified stream.
        static bool WriteSiteRecord(AttributeXmlWriter writer, Types.Site site, Types.Origins origins)
        {
            Types.Site registered;

            // Save site information.
            BeginElement(writer, Module.ay<string>(4149793341u));
            // The id and sid are written on every save. The log id is written only for Local, the
            // only case in which ReadSiteRecord reuses it.
            writer.SetAttribute(Module.ay<string>(918927177u), (int)GetSiteId(site), Module.az<string>(1271720758u));
            if (origins == Types.Origins.Local)
                writer.SetAttribute(Module.ay<string>(1437620880u), (long)GetSiteLogId(site), Module.ax<string>(654214262u));
            writer.SetAttribute(Module.ba<string>(435360727u), (long)GetSiteSid(site), Module.ba<string>(1790240690u));
            // Marks this site as a replacement when the dictionary holds a different Site object
            // under the same id. ReadSiteRecord reads this mark through its fallback attribute
            // name.
            if (GetSites(GetSystem(site)).TryGetValue(GetSiteId(site), out registered) && registered != site)
                writer.SetAttribute(Module.ba<string>(1698604596u), 1, Module.ax<string>(3501478342u));
            if (!IsNullOrEmptyText(GetLabel(site)))
                WriteAttribute(writer, Module.aw<string>(231757098u), GetLabel(site));
            // Hits are written on every save, but ReadSiteRecord never reads them back.
            writer.SetAttribute(Module.ba<string>(1261941331u), GetHits(site), Module.ba<string>(1790240690u));
            // DateTime.MinValue means a timestamp was never set, so that attribute is left out.
            if (GetFirstSeen(site) != DateTime.MinValue)
                writer.SetAttribute(Module.ax<string>(2065810714u), GetFirstSeen(site));
            if (GetLastSeen(site) != DateTime.MinValue)
                writer.SetAttribute(Module.ba<string>(2295476379u), GetLastSeen(site));
            // Access is written only when it is below 4096; otherwise the attribute is omitted and
            // reading leaves the site's access as it is.
            if (GetSiteAccess(site) < 4096)
                writer.SetAttribute(Module.az<string>(47511659u), (int)GetSiteAccess(site), Module.ax<string>(654214262u));
            // Shuffle is written only for EDACS96 systems.
            if (GetProtocol(GetSystem(site)) == Types.Protocols.EDACS96)
                writer.SetAttribute(Module.ax<string>(4283444038u), GetSiteShuffle(site));
            if (GetSiteEmergencies(site) != 0)
                writer.SetAttribute(Module.ba<string>(3880683749u), GetSiteEmergencies(site));
            if (GetSiteFailsoft(site) != 0)
                writer.SetAttribute(Module.az<string>(1095904605u), GetSiteFailsoft(site));
            if (GetSiteLogins(site) != 0)
                writer.SetAttribute(Module.ax<string>(3565610224u), GetSiteLogins(site));
            if (!IsNullOrEmptyText(GetTag(site)))
                WriteAttribute(writer, Module.aw<string>(2803973312u), GetTag(site));
            // Only the control channel's LCN is stored. ReadSiteRecord maps it back to a channel
            // after reading the channels.
            if (GetSiteControl(site) != null)
                writer.SetAttribute(Module.ba<string>(3191247993u), (int)GetLcn(GetSiteControl(site)), Module.ay<string>(529278641u));
            if (origins == Types.Origins.Local)
            {
                // Split and span are saved only for Local origins. When reading, a missing split
                // falls back to 193.
                writer.SetAttribute(Module.ba<string>(1170305237u), GetSiteSplit(site), Module.ay<string>(1385701249u));
                WriteSpan(writer, GetSiteSpan(site));
            }
            WriteWhitespaceText(writer, Module.az<string>(1141857784u));
            if (origins == Types.Origins.Local)
                WriteProperties(writer, GetSitePersist(site));

            // Save bands.
            List<Types.Band> bands = GetSiteBandplans(site).ToList();
            // Bands are sorted with Band.CompareBase and channels with Channel.Compare, so
            // repeated saves of the same site produce the same element order.
            bands.Sort(new Comparison<Types.Band>(Types.Band.CompareBase));
            foreach (Types.Band band in bands)
                WriteBand(writer, band, origins);

            // Save channels.
            List<Types.Channel> channels = GetChannels(site).Values.ToList();
            channels.Sort(new Comparison<Types.Channel>(Types.Channel.Compare));
            foreach (Types.Channel channel in channels)
                WriteChannel(writer, channel, origins);

            // Save peers.
            using (IEnumerator<Types.Peer> peers = GetPeers(site).GetEnumerator())
                while (MoveNextItem(peers))
                    WritePeerFields(writer, peers.Current, origins);

            // Save notes.
            if (!IsNullOrEmptyText(GetNotes(site)))
            {
                // Notes come after peers and before the layout data. This matches the position
                // where ReadSiteRecord looks for them.
                WriteElementText(writer, Module.ay<string>(101067337u), GetNotes(site));
                // A whitespace text node follows the notes element, just as whitespace follows the
                // start tag and the closing tag.
                WriteWhitespaceText(writer, Module.aw<string>(587833280u));
            }

            // Save layout data.
            if (origins == Types.Origins.Local)
            {
                // The six grids are written in a fixed order: bandplan, call, channel, history,
                // patch and peer. They come before frame and info, matching the read sequence.
                WriteGrid(writer, Module.az<string>(2589328806u), GetSiteBandplanGrid(site));
                WriteGrid(writer, Module.ay<string>(879861802u), GetSiteCallGrid(site));
                WriteGrid(writer, Module.ba<string>(1537777492u), GetSiteChannelGrid(site));
                WriteGrid(writer, Module.ba<string>(573124161u), GetSiteHistoryGrid(site));
                WriteGrid(writer, Module.az<string>(2329602858u), GetSitePatchGrid(site));
                WriteGrid(writer, Module.ba<string>(2938784795u), GetSitePeerGrid(site));
                WriteFrame(writer, GetSiteFrame(site));
                WriteInfo(writer, GetSiteInfo(site));
            }

            // Clean-up and return.
            EndElement(writer);
            WriteWhitespaceText(writer, Module.ay<string>(2566495899u));
            // Returns true on every path.
            return true;
        }
        
        // Reads the text of the named element from the specified stream.
        static bool TryReadString(ElementReader reader, string name, out string value)
        {
            // When the current element is not the named one, value is set to empty and false is
            // returned.
            if (HasStartElement(reader, name))
            {
                if (IsEmptyElementNode(reader))
                {
                    // An empty element yields an empty string. BeginReadElement then moves past
                    // it, because there is no content or end tag to read.
                    value = string.Empty;
                    BeginReadElement(reader);
                }
                else
                { // Retrieve the specific element contents.
                    // A non-empty element is entered, its text read, and its end tag consumed, so
                    // the reader stops after the element.
                    BeginReadElement(reader);
                    value = ReadContentText(reader);
                    ReadEndElementNode(reader);
                }
                return true;
            }
            value = string.Empty;
            return false;
        }

        #endregion
    }
}
