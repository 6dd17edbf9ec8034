/*
 * Restores and saves one radio of an XML layout, with TryLoadRadio and WriteRadio as mirror images
 * that must stay in step. Loading creates the radio in the container from its kind and id, then
 * applies the top-level attributes. It reads whichever of four model elements follows, each with
 * its own default rate, then replaces the radio's VFOs with the saved ones and reads its frame and
 * info before closing the element. Writing emits the same attributes and sections in the same
 * order, choosing the model element from the radio's kind. An attribute name or section order
 * changed on one side has to be changed on the other, or the two stop matching.
 */
using System.Linq;
using System.Globalization;
using Types;
namespace Persist
{
    public partial class XML
    {
        /// <summary>
        /// Returns false when HasStartElement does not find a radio element; otherwise it reads the
        /// whole radio and returns true. The version is passed on only to ReadVfo.
        /// </summary>
        static bool TryLoadRadio(ElementReader reader, IContainer container, float version)
        {
            if (!HasStartElement(reader, Module.aw<string>(2258832483u)))
                return false;

            RadioTypes type = RadioTypes.Debug;
            string typeText = GetAttributeValue(reader, Module.az<string>(1949503090u));
            // The kind is stored as a single decimal digit; only the first character is used, so
            // "3" and "3x" both give kind 3. An empty attribute keeps the Debug kind.
            if (GetTextLength(typeText) > 0)
                type = (RadioTypes)(GetCharAt(typeText, 0) - 48);

            Radio radio = null;
            string label = string.Empty;
            uint id = 0u;
            // The log id is parsed as hexadecimal, matching the "X" format WriteRadio uses: an id
            // of 255 is stored as FF and read back as 255.
            reader.TryReadAttribute(Module.ba<string>(2157712945u), out id, NumberStyles.HexNumber);
            reader.TryReadAttribute(Module.az<string>(1011994810u), out label);
            // The radio is created from kind and id before any setting is applied, since every
            // later call works on this instance.
            CreateRadio(container, type, id, ref radio);
            SetRoles(radio, Roles.Both);

            int rate = 0;
            bool logging = false;
            bool autoStart = false;
            // Autostart is changed only when the attribute parses; otherwise the radio keeps
            // whatever value it already has.
            if (reader.TryReadAttribute(Module.ay<string>(1892043303u), out autoStart, false))
                SetAutoStart(radio, autoStart);
            // A null or empty label is passed on as an empty string, so SetRadioLabel is never
            // given null here.
            SetRadioLabel(radio, IsNullOrEmptyText(label) ? string.Empty : label);

            // Called only after all of the radio element's own attributes have been read; the
            // chain below then looks for one model element inside it.
            ExpectStartElement(reader, Module.aw<string>(2258832483u));
            // The branch is chosen by which model element is found, not by the kind attribute read
            // above, and only the first match is read.
            if (HasStartElement(reader, Module.aw<string>(4177410014u)))
            {
                bool aft = false;
                bool agc = false;
                byte vga = 0, lna = 0, mixer = 0, gain = 0;
                float warp = 0f;
                // A missing or unparsable rate falls back to 960000 for this model. Every other
                // setting is applied only when its attribute parses, so the radio otherwise keeps
                // its current value.
                if (reader.TryReadAttribute(Module.az<string>(1494982681u), out rate, NumberStyles.Integer))
                    SetRate(radio, rate);
                else
                    SetRate(radio, 960000);
                if (reader.TryReadAttribute(Module.aw<string>(1953624327u), out warp))
                    SetWarp(radio, warp);
                if (reader.TryReadAttribute(Module.az<string>(2793612421u), out aft, false))
                    SetAft(radio, aft);
                if (reader.TryReadAttribute(Module.az<string>(2663749447u), out agc, false))
                    SetAgc(radio, agc);
                if (reader.TryReadAttribute(Module.az<string>(3053338369u), out gain))
                    SetGain(radio, gain);
                if (reader.TryReadAttribute(Module.ax<string>(3818270691u), out vga))
                    SetVga(radio, vga);
                if (reader.TryReadAttribute(Module.ax<string>(3100436877u), out lna))
                    SetLna(radio, lna);
                if (reader.TryReadAttribute(Module.aw<string>(1648416171u), out mixer))
                    SetMixer(radio, mixer);
                if (reader.TryReadAttribute(Module.ax<string>(309309914u), out logging, false))
                    SetLogging(radio, logging);
                ExpectStartElement(reader, Module.aw<string>(4177410014u));
            }
            else if (HasStartElement(reader, Module.az<string>(2339092012u)))
            {
                byte vga = 0, lna = 0, mixer = 0, gain = 0;
                float warp = 0f;
                // This model falls back to 2500000 when the rate attribute is missing or invalid.
                if (reader.TryReadAttribute(Module.ax<string>(241137209u), out rate, NumberStyles.Integer))
                    SetRate(radio, rate);
                else
                    SetRate(radio, 2500000);
                if (reader.TryReadAttribute(Module.ba<string>(1491959445u), out warp))
                    SetWarp(radio, warp);
                if (reader.TryReadAttribute(Module.az<string>(3053338369u), out gain))
                    SetGain(radio, gain);
                if (reader.TryReadAttribute(Module.ax<string>(3818270691u), out vga))
                    SetVga(radio, vga);
                if (reader.TryReadAttribute(Module.ay<string>(2800385542u), out lna))
                    SetLna(radio, lna);
                if (reader.TryReadAttribute(Module.ba<string>(894778369u), out mixer))
                    SetMixer(radio, mixer);
                if (reader.TryReadAttribute(Module.az<string>(2468954986u), out logging, false))
                    SetLogging(radio, logging);
                // A non-empty element may hold a comma-separated sample-rate list as child text,
                // while an empty element gets four default rates from 2500000 to 10000000.
                if (!IsEmptyElementNode(reader))
                {
                    ExpectStartElement(reader, Module.az<string>(2339092012u));
                    if (HasStartElement(reader, Module.ay<string>(983701064u)))
                    {
                        ExpectStartElement(reader, Module.ay<string>(983701064u));
                        // Entries are parsed one by one and appended in file order to the existing
                        // list, which is not cleared first. For example, "2500000,abc,6000000"
                        // adds 2500000, 0 and 6000000, because a failed int.TryParse leaves 0 and
                        // that value is still added.
                        string[] rates = SplitText(ReadContentText(reader), new char[] { ',' });
                        for (int i = 0; i < rates.Length; i++)
                        {
                            int value = 0;
                            int.TryParse(rates[i], out value);
                            GetSampleRates(radio).Add(value);
                        }
                        ReadEndElementNode(reader);
                    }
                    // Closes the model element itself; the inner ReadEndElementNode closed only
                    // the rates child.
                    ReadEndElementNode(reader);
                }
                else
                {
                    // No end node is read for an empty element. The four defaults are appended
                    // whether or not the radio already holds sample rates.
                    ExpectStartElement(reader, Module.az<string>(2339092012u));
                    GetSampleRates(radio).Add(2500000);
                    GetSampleRates(radio).Add(3000000);
                    GetSampleRates(radio).Add(6000000);
                    GetSampleRates(radio).Add(10000000);
                }
            }
            else if (HasStartElement(reader, Module.ba<string>(963660086u)))
            {
                byte vga = 0, lna = 0;
                float warp = 0f;
                // This model falls back to 8000000 when the rate attribute is missing or invalid.
                if (reader.TryReadAttribute(Module.az<string>(1494982681u), out rate, NumberStyles.Integer))
                    SetRate(radio, rate);
                else
                    SetRate(radio, 8000000);
                if (reader.TryReadAttribute(Module.ax<string>(3533544283u), out warp))
                    SetWarp(radio, warp);
                if (reader.TryReadAttribute(Module.ay<string>(1191379588u), out vga))
                    SetVga(radio, vga);
                if (reader.TryReadAttribute(Module.az<string>(2274160525u), out lna))
                    SetLna(radio, lna);
                if (reader.TryReadAttribute(Module.ba<string>(4225092334u), out logging, false))
                    SetLogging(radio, logging);
                // An empty element adds five default rates from 2400000 to 20000000, but only when
                // the radio has none yet. A non-empty element is stepped into and closed without
                // reading any child, so no saved rate list is loaded for this model.
                if (IsEmptyElementNode(reader))
                {
                    ExpectStartElement(reader, Module.ba<string>(963660086u));
                    if (GetSampleRates(radio).Count == 0)
                    {
                        GetSampleRates(radio).Add(2400000);
                        GetSampleRates(radio).Add(8000000);
                        GetSampleRates(radio).Add(12000000);
                        GetSampleRates(radio).Add(16000000);
                        GetSampleRates(radio).Add(20000000);
                    }
                }
                else
                {
                    ExpectStartElement(reader, Module.ba<string>(963660086u));
                    ReadEndElementNode(reader);
                }
            }
            else if (HasStartElement(reader, Module.ax<string>(3930544925u)))
            {
                if (reader.TryReadAttribute(Module.aw<string>(3668729754u), out logging, false))
                    SetLogging(radio, logging);
                // This model has no rate attribute: its rate is always set to 10000000, and
                // logging is its only setting read.
                SetRate(radio, 10000000);
                if (IsEmptyElementNode(reader))
                {
                    ExpectStartElement(reader, Module.ax<string>(3930544925u));
                }
                else
                {
                    ExpectStartElement(reader, Module.ax<string>(3930544925u));
                    ReadEndElementNode(reader);
                }
            }

            // The VFOs are copied to an array first because RemoveVfo changes the collection
            // being walked; the saved VFOs read below then replace them completely.
            VFO[] vfos = GetVfos(radio).ToArray<VFO>();
            for (int i = 0; i < vfos.Length; i++)
                RemoveVfo(vfos[i], Module.ba<string>(2295785672u));

            // Each call reads one saved VFO and returns false when none is left, so the empty
            // body just loops until the VFOs run out.
            while (ReadVfo(reader, radio, version))
            {
            }
            // Display and info sections come after the VFOs, and ReadEndElementNode then
            // closes the radio element; this order must match the document layout.
            ReadFrame(reader, GetRadioFrame(radio));
            ReadInfo(reader, GetRadioInfo(radio));
            ReadEndElementNode(reader);
            return true;
        }

        /// <summary>
        /// Writes one radio in the form TryLoadRadio reads: its kind, log id, label and autostart,
        /// the model element of its kind, its VFO slots, then its frame and info.
        /// </summary>
        static bool WriteRadio(AttributeXmlWriter writer, Radio radio)
        {
            // Opens the radio element; the last EndElement closes it after the VFOs, frame and
            // info.
            BeginElement(writer, Module.aw<string>(2258832483u));
            // The kind is written as its integer value, which TryLoadRadio turns back into the
            // enum from the first character. For example, kind 2 is written as "2".
            WriteAttribute(writer, Module.az<string>(1949503090u), ((int)GetRadioType(radio)).ToString());
            // The id is written in hexadecimal with "X", to match the HexNumber parse on load.
            writer.SetAttribute(Module.ba<string>(2157712945u), (long)GetRadioLogId(radio), "X");
            WriteAttribute(writer, Module.az<string>(1011994810u), GetRadioLabel(radio));
            writer.SetAttribute(Module.ay<string>(1892043303u), GetAutoStart(radio));
            // Each kind other than the three listed falls to the default element, which the loader
            // reads with a fixed rate and logging only.
            switch (GetRadioType(radio))
            {
                case RadioTypes.RTL2832U:
                    BeginElement(writer, Module.aw<string>(4177410014u));
                    writer.SetAttribute(Module.az<string>(1494982681u), GetRate(radio));
                    // Warp uses the "R" round-trip format, so the float parsed on load equals the
                    // saved value.
                    writer.SetAttribute(Module.aw<string>(1953624327u), GetWarp(radio), "R");
                    writer.SetAttribute(Module.az<string>(2793612421u), radio.AFT);
                    writer.SetAttribute(Module.az<string>(2663749447u), radio.AGC);
                    writer.SetAttribute(Module.az<string>(3053338369u), GetGain(radio));
                    writer.SetAttribute(Module.ax<string>(3818270691u), GetVga(radio));
                    writer.SetAttribute(Module.ax<string>(3100436877u), GetLna(radio));
                    writer.SetAttribute(Module.aw<string>(1648416171u), GetMixer(radio));
                    writer.SetAttribute(Module.ax<string>(309309914u), GetLogging(radio));
                    break;
                case RadioTypes.AirSpy:
                    BeginElement(writer, Module.az<string>(2339092012u));
                    writer.SetAttribute(Module.ax<string>(241137209u), GetRate(radio));
                    writer.SetAttribute(Module.ba<string>(1491959445u), GetWarp(radio), "R");
                    writer.SetAttribute(Module.az<string>(3053338369u), GetGain(radio));
                    writer.SetAttribute(Module.ax<string>(3818270691u), GetVga(radio));
                    writer.SetAttribute(Module.ay<string>(2800385542u), GetLna(radio));
                    writer.SetAttribute(Module.ba<string>(894778369u), GetMixer(radio));
                    writer.SetAttribute(Module.az<string>(2468954986u), GetLogging(radio));
                    // The rate list is written as one comma-joined child only when it has entries.
                    // When no child is written, the loader's empty-element branch can add its
                    // defaults instead.
                    if (GetSampleRates(radio).Count > 0)
                        WriteElementText(writer, Module.ay<string>(983701064u), string.Join(",", GetSampleRates(radio)));
                    break;
                case RadioTypes.HackRF:
                    BeginElement(writer, Module.ba<string>(963660086u));
                    // Only rate, warp, VGA, LNA and logging are written for this model, the same
                    // five attributes the loader reads for it.
                    writer.SetAttribute(Module.az<string>(1494982681u), GetRate(radio));
                    writer.SetAttribute(Module.ax<string>(3533544283u), GetWarp(radio), "R");
                    writer.SetAttribute(Module.ay<string>(1191379588u), GetVga(radio));
                    writer.SetAttribute(Module.az<string>(2274160525u), GetLna(radio));
                    writer.SetAttribute(Module.ba<string>(4225092334u), GetLogging(radio));
                    break;
                default:
                    BeginElement(writer, Module.ax<string>(3930544925u));
                    writer.SetAttribute(Module.aw<string>(3668729754u), GetLogging(radio));
                    break;
            }
            // Closes the model element before the VFOs, since the loader expects the VFOs after
            // the model element.
            EndElement(writer);
            // The VFOs are written from a snapshot in collection order, and TryLoadRadio reads
            // them back in that order until ReadVfo finds no more.
            foreach (VFO vfo in GetVfos(radio).ToArray<VFO>())
                WriteVfo(writer, vfo);
            WriteFrame(writer, GetRadioFrame(radio));
            WriteInfo(writer, GetRadioInfo(radio));
            // Closes the radio element, matching the final ReadEndElementNode in TryLoadRadio.
            EndElement(writer);
            return true;
        }
    }
}
