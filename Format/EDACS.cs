/*
 * Converts EDACS group and user identifiers between stored numbers and display text, and names
 * access codes and call types. The shared Store's EDACS display mode is read on each call and
 * picks the format. In AFS mode, group text is parsed by hand into three fields packed into one
 * number. In every other case the text goes through UInt32.TryParse with the style property.
 * EDACS48 and EDACS96 differ only in the protocol they pass to the base.
 */
using System;
using System.Linq;
using Types;

namespace Format
{
    public class EDACS : Formatter, IFormat
    {
        /// <summary>
        /// Read on every parse, so a mode change takes effect at once; AFS and decimal modes both
        /// read with Number style.
        /// </summary>
        protected override global::System.Globalization.NumberStyles style
        {
            get
            {
                return Store.ModeEDACS == EDACSDisplayModes.Hexadecimal ? global::System.Globalization.NumberStyles.HexNumber : global::System.Globalization.NumberStyles.Number;
            }
        }

        public EDACS(Protocols protocol, Store store) : base(protocol, store)
        {

        }

        /// <summary>
        /// In AFS mode, a 5 or 6 character string is split at its first dash, space or tab into a
        /// one or two digit left part, two characters and a final digit. These are packed as LHS in
        /// bits 7 and up, RHS in bits 3 to 6 and RHSr in bits 0 to 2. Example: "12-063" gives 12
        /// &lt;&lt; 7 | 6 &lt;&lt; 3 | 3 = 1587.
        /// </summary>
        bool IFormat.Group(string group, out uint value)
        {
            if (Store.ModeEDACS == EDACSDisplayModes.AFS)
            {
                Int32 length; Int32 index;
                Char digit;
                UInt32 LHS = 0; UInt32 RHS = 0; UInt32 RHSr = 0;
                value = 0;
                group = group.Trim();
                length = group.Length;
                if (length != 5 && length != 6)
                {
                    return false;
                }
                // Stops at the first separator and leaves length as the size of the left part;
                // with no separator, length stays 5 or 6 and the check below rejects the text.
                for (index = 0; index < group.Length; ++index)
                {
                    digit = group[index];
                    if (digit == '-' || digit == ' ' || digit == '\t')
                    {
                        length = index;
                        break;
                    }
                    if (digit > '9' || digit < '0')
                    {
                        return false;
                    }
                }
                if (length < 1 || length > 2)
                {
                    return false;
                }
                index = 0;
                digit = group[index++];
                LHS = (UInt32)(digit - '0');
                if (index < length)
                {
                    digit = group[index];
                    LHS = LHS * 10 + (UInt32)(digit - '0');
                }
                if (LHS > 0xf)
                {
                    return false;
                }
                // Skips exactly one separator character.
                index = length + 1;
                digit = group[index++];
                // The two characters after the separator are read as a two-digit number, which
                // is then range-checked.
                RHS = (UInt32)(digit - '0');
                digit = group[index++];
                RHS = RHS * 10 + (UInt32)(digit - '0');
                if (RHS > 0xf)
                {
                    return false;
                }
                // A character must follow the two middle ones; on every false return in AFS mode,
                // value stays 0.
                if (index >= group.Length)
                {
                    return false;
                }
                digit = group[index++];
                RHSr = (UInt32)(digit - '0');
                // The last field holds three bits, so 0 to 7.
                if (RHSr > 7)
                {
                    return false;
                }
                value = LHS << 7 | RHS << 3 | RHSr;
            }
            else
            {
                return UInt32.TryParse(group, this.style, null, out value);
            }
            return true;
        }
        /// <summary>
        /// AFS text is rebuilt from the packed bits, one hex or decimal digit per field after the
        /// literal prefixes, so 1587 prints "1C-66-3"; other modes zero-pad to four digits.
        /// </summary>
        string IFormat.Group(uint group)
        {
            switch (Store.ModeEDACS)
            {
                case EDACSDisplayModes.AFS:
                    {
                        return String.Format("1{0:X1}-6{1:X1}-{2:D1}", group >> 7 & 0xf, group >> 3 & 0xf, group & 0x7);
                    }
                case EDACSDisplayModes.Hexadecimal:
                    {
                        return group.ToString("X4");
                    }
                default:
                    {
                        return group.ToString("D4");
                    }
            }
        }
        bool IFormat.User(string user, out uint value)
        {
            return UInt32.TryParse(user, this.style, null, out value);
        }
        string IFormat.User(uint user)
        {
            return user.ToString(Store.ModeEDACS == EDACSDisplayModes.Hexadecimal ? "X4" : "D4");
        }
        /// <summary>
        /// Codes past the eight AccessNames entries give an empty string.
        /// </summary>
        string IFormat.Access(ushort access)
        {
            if (access < AccessNames.Length)
            {
                return AccessNames[access];
            }
            return string.Empty;
        }
        /// <summary>
        /// An inactive channel shows no type, and more than one target adds the "Multiple" prefix.
        /// </summary>
        string IFormat.Type(Types.Channel channel)
        {
            if (!channel.Active)
            {
                return String.Empty;
            }
            return Type(channel.Service, channel.Type, channel.Targets.Count);
        }
        /// <summary>
        /// Only the six listed verbs carry a type; a count of 1 means history never gets the
        /// prefix.
        /// </summary>
        string IFormat.Type(Types.History history)
        {
            if (history.Verb != Verbs.Vote && history.Verb != Verbs.Aloha && history.Verb != Verbs.Clear && history.Verb != Verbs.Emergency && history.Verb != Verbs.Data && history.Verb != Verbs.Page)
            {
                return String.Empty;
            }
            return Type(history.Service, history.Type, 1);
        }

        #region Shared
        private static string[] ServiceNames = { "Idle", "Functional Affiliation", "Location Move", "RTMS", "Outbound Telephone Call", "Patch Request", "Busy", "Alias Information" };
        private static string[] AccessNames = { "Current Alias", "Nearest Alias", "Password N", "Password E", "Last Busy", "Last ID", "Async Data", "Copy/Clone" };
        /// <summary>
        /// RTMSStatus wins over type and count. Otherwise count 3 with type 4 gives
        /// "Multiple:Outbound Telephone Call", and type 8 or more leaves just "Multiple" or empty.
        /// </summary>
        static private string Type(Services service, UInt16 type, Int32 count)
        {
            string names;
            if (service == Services.RTMSStatus)
            {
                return "RTMS";
            }
            names = String.Empty;
            if (count > 1)
            {
                names = "Multiple";
            }
            if (type < ServiceNames.Length)
            {
                if (names.Length > 0)
                {
                    names = names + ":" + ServiceNames[type];
                }
                else
                {
                    names = ServiceNames[type];
                }
            }
            return names;
        }
        #endregion
    }

    public class EDACS48 : EDACS, IFormat
    {
        public EDACS48(Store store) : base(Protocols.EDACS48, store)
        {

        }
    }

    public class EDACS96 : EDACS, IFormat
    {
        public EDACS96(Store store) : base(Protocols.EDACS96, store)
        {

        }
    }
}
