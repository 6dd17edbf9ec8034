/*
 * Reads and writes a site's band and channel records as XML elements, one element per record, with
 * each value held in an attribute. Each Read method checks for its start element, reads attributes
 * with per-field fallbacks, stores the values on the site or channel through helper setters, and
 * then calls ExpectStartElement. Each Write method emits the same attribute keys its Read method
 * looks for, so written output reads back through the matching reader. Which optional values are
 * written or accepted depends on the store origin and, for channels, on the schema version passed
 * in.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.Globalization;

namespace Persist
{
    public partial class XML
    {
        #region INFO
        // This is the current version of the Xml schema.
        private const string Version = "1.4";
        // Namespace of the Xml schema.
        private const string NamespaceUri = "http://www.trunking.example/ui";
        #endregion

        #region BANDS
        /// <summary>
        /// Returns true after one band element has been read and added to the site, or false when
        /// HasStartElement does not find the band element.
        /// </summary>
        private static bool ReadBand(ElementReader _xml, Types.Site _site)
        {
            if (HasStartElement(_xml, Module.ay<string>(3954969073u)))
            {
                ushort _low = 0, _high = 0;
                long _base = 0L;
                int _spacing = 0;
                byte _slots = 0;
                _xml.TryReadAttribute(Module.aw<string>(3661967952u), out _base, NumberStyles.Integer);
                // Low falls back to 380 only when the attribute is missing or unparsable and the
                // site's system uses the APCOP25 protocol; with other protocols no fallback is
                // applied.
                if (!_xml.TryReadAttribute(Module.ay<string>(1593379773u), out _low, NumberStyles.Integer) && GetProtocol(GetSystem(_site)) == Types.Protocols.APCOP25)
                    _low = 380;
                // Same rule as for low, with 759 as the fallback.
                if (!_xml.TryReadAttribute(Module.aw<string>(3560231900u), out _high, NumberStyles.Integer) && GetProtocol(GetSystem(_site)) == Types.Protocols.APCOP25)
                    _high = 759;
                _xml.TryReadAttribute(Module.aw<string>(3407627822u), out _spacing, NumberStyles.Integer);
                // A band with no readable slots attribute is treated as having one slot.
                if (!_xml.TryReadAttribute(Module.aw<string>(1132974109u), out _slots))
                    _slots = 1;
                // Values are handed over in the order low, high, base, spacing, slots, which
                // differs from the order they were read.
                AddBand(_site, _low, _high, _base, _spacing, _slots, Module.ax<string>(4219312156u));
                // ExpectStartElement is called only after every attribute has been read from the
                // element.
                ExpectStartElement(_xml, Module.ay<string>(3954969073u));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the five keys that ReadBand reads, so that a saved band loads back with the same
        /// values.
        /// </summary>
        private static bool WriteBand(AttributeXmlWriter _xml, Types.Band _band, Types.Origins _origin)
        {
            BeginElement(_xml, Module.ay<string>(3954969073u));
            _xml.SetAttribute(Module.aw<string>(3661967952u), GetBandBase(_band), Module.ba<string>(1790240690u));
            _xml.SetAttribute(Module.ay<string>(1593379773u), GetBandLow(_band), Module.az<string>(1271720758u));
            _xml.SetAttribute(Module.aw<string>(3560231900u), GetBandHigh(_band), Module.ax<string>(3501478342u));
            _xml.SetAttribute(Module.aw<string>(3407627822u), GetBandSpacing(_band), Module.aw<string>(536965254u));
            _xml.SetAttribute(Module.aw<string>(1132974109u), GetBandSlots(_band));
            EndElement(_xml);
            // Whitespace text follows each band element.
            WriteWhitespaceText(_xml, Module.aw<string>(587833280u));
            return true;
        }
        #endregion

        #region CHANNELS
        /// <summary>
        /// Returns true only when a channel element was matched and read without any exception; any
        /// failure inside the block returns false.
        /// </summary>
        private static bool ReadChannel(ElementReader _xml, float _version, Types.Site _site)
        {
            DateTime _timestamp;
            uint _id;
            long _hertz, _hits;
            ushort _lcn, _mask;
            int _bandwidth = 0;
            string _text, _notes;
            bool _control, _confirmed;
            Types.Channel _channel;
            bool _recievedSomething = false;
            if (HasStartElement(_xml, Module.ax<string>(1211631490u)))
            {
                try
                {
                    _xml.TryReadAttribute(Module.ba<string>(3489838531u), out _lcn, NumberStyles.Integer);
                    // The id is kept only when the store's origin is Local and the attribute
                    // parses as hex. In every other case GetChannel receives 0.
                    if (GetOrigins(GetStore(GetSystem(_site))) != Types.Origins.Local || !_xml.TryReadAttribute(Module.ba<string>(2157712945u), out _id, NumberStyles.HexNumber))
                        _id = 0u;
                    // All later setters act on the channel object returned here for this LCN and
                    // id.
                    _channel = GetChannel(_site, _lcn, _id);
                    if (_xml.TryReadAttribute(Module.ay<string>(3747290549u), out _text))
                        SetLabel(_channel, _text);
                    // Only frequencies from 136000000 to 940000000 inclusive are kept. For
                    // example, 851012500 is stored, while 50000000 or a missing value stores 0.
                    if (_xml.TryReadAttribute(Module.aw<string>(2252070681u), out _hertz, NumberStyles.Integer) && _hertz >= 136000000L && _hertz <= 940000000L)
                        SetHertz(_channel, _hertz);
                    else
                        SetHertz(_channel, 0L);
                    if (_xml.TryReadAttribute(Module.ba<string>(3191247993u), out _control, false))
                        SetControl(_channel, _control);
                    if (_xml.TryReadAttribute(Module.ay<string>(4175501853u), out _confirmed, false))
                        SetConfirmed(_channel, _confirmed);
                    // A missing hits attribute resets hits to 0. By contrast, a missing label,
                    // control or confirmed flag leaves the channel's current value unchanged.
                    if (_xml.TryReadAttribute(Module.ay<string>(1113248838u), out _hits, NumberStyles.Integer))
                        SetHits(_channel, _hits);
                    else
                        SetHits(_channel, 0L);
                    GetAttributeValue(_xml, Module.aw<string>(2099466603u));
                    if (_xml.TryReadAttribute(Module.aw<string>(4119780186u), out _timestamp))
                        SetFirstSeen(_channel, _timestamp);
                    if (_xml.TryReadAttribute(Module.aw<string>(3472903305u), out _timestamp))
                        SetLastSeen(_channel, _timestamp);
                    // The mask is only read from files whose version is 1.4 or higher. A 1.3 file
                    // that carries a mask attribute has it ignored.
                    if (_version >= 1.4f && _xml.TryReadAttribute(Module.ax<string>(3878448631u), out _mask, NumberStyles.Integer))
                        SetMask(_channel, _mask);
                    if (_xml.TryReadAttribute(Module.ay<string>(49147706u), out _bandwidth, NumberStyles.Integer))
                        SetBandwidth(_channel, _bandwidth);
                    if (_xml.TryReadAttribute(Module.aw<string>(3422035279u), out _text))
                        SetCallsign(_channel, _text);
                    // A non-empty element may contain a notes child, which is read before the end
                    // element.
                    if (!IsEmptyElementNode(_xml))
                    {
                        ExpectStartElement(_xml, Module.ax<string>(1211631490u));
                        if (TryReadString(_xml, Module.ay<string>(101067337u), out _notes))
                            SetNotes(_channel, _notes);
                        ReadEndElementNode(_xml);
                    }
                    else
                        ExpectStartElement(_xml, Module.ax<string>(1211631490u));
                    // Subscribers are notified only after all fields, including notes, have been
                    // set.
                    if (_site.ChannelAdded != null)
                        _site.ChannelAdded(_channel, Module.aw<string>(3167695149u));
                    _recievedSomething = true;
                }
                catch (Exception) { return false; }
            }
            return _recievedSomething;
        }

        /// <summary>
        /// Optional values are skipped when they hold their default (zero, empty or
        /// DateTime.MinValue). The reader then restores those defaults or leaves the channel's
        /// value unchanged.
        /// </summary>
        private static bool WriteChannel(AttributeXmlWriter _xml, Types.Channel _channel, Types.Origins _origin)
        {
            BeginElement(_xml, Module.ax<string>(1211631490u));
            _xml.SetAttribute(Module.ba<string>(3489838531u), GetLcn(_channel), Module.aw<string>(536965254u));
            // The id is written only for Local origin, which matches the reader keeping it only
            // for a Local store.
            if (_origin == Types.Origins.Local)
                _xml.SetAttribute(Module.ba<string>(2157712945u), GetChannelLogId(_channel), Module.ax<string>(654214262u));
            if (!IsNullOrEmptyText(GetLabel(_channel)))
                WriteAttribute(_xml, Module.ay<string>(3747290549u), GetLabel(_channel));
            // Skipping a zero frequency works because the reader stores 0 when the attribute is
            // absent.
            if (GetHertz(_channel) > 0L)
                _xml.SetAttribute(Module.aw<string>(2252070681u), GetHertz(_channel), Module.ax<string>(3501478342u));
            if (GetControl(_channel))
                _xml.SetAttribute(Module.ba<string>(3191247993u), GetControl(_channel));
            if (GetConfirmed(_channel))
                _xml.SetAttribute(Module.ay<string>(4175501853u), GetConfirmed(_channel));
            if (GetHits(_channel) > 0L)
                _xml.SetAttribute(Module.ay<string>(1113248838u), GetHits(_channel), Module.ay<string>(1385701249u));
            if (GetFirstSeen(_channel) != DateTime.MinValue)
                _xml.SetAttribute(Module.aw<string>(4119780186u), GetFirstSeen(_channel));
            if (GetLastSeen(_channel) != DateTime.MinValue)
                _xml.SetAttribute(Module.aw<string>(3472903305u), GetLastSeen(_channel));
            // The mask is written whenever it is positive, but it is read back only by files of
            // version 1.4 or higher.
            if (GetMask(_channel) > 0)
                _xml.SetAttribute(Module.ax<string>(3878448631u), GetMask(_channel), Module.az<string>(1271720758u));
            // Bandwidth is always written, even when it is zero.
            _xml.SetAttribute(Module.ay<string>(49147706u), GetBandwidth(_channel), Module.ay<string>(1385701249u));
            if (!IsNullOrEmptyText(GetCallsign(_channel)))
                WriteAttribute(_xml, Module.aw<string>(3422035279u), GetCallsign(_channel));
            if (!IsNullOrEmptyText(GetNotes(_channel)))
                WriteElementText(_xml, Module.ay<string>(101067337u), GetNotes(_channel));
            EndElement(_xml);
            WriteWhitespaceText(_xml, Module.ax<string>(2498918120u));
            return true;
        }
        #endregion
    }
}
