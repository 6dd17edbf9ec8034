/*
 * Converts Motorola group and user identifiers between stored numbers and display text under the
 * display mode kept in the shared Store, and names access and channel type codes. In each listed
 * mode, parsed groups keep their number above the low four bits, which are clear. The modern and
 * Motorola modes shift by four in each direction, while the plain modes show the raw value. Users
 * are held as 16-bit values, and the Motorola mode adds or removes an offset of 700000 for users
 * and 800000 for groups.
 */
using System;
using Types;

namespace Format
{
    public class Motorola : Formatter, IFormat
    {
        /// <summary>
        /// Both hexadecimal modes read hex; every other mode reads decimal, including the Motorola
        /// mode with its six-digit offset numbers.
        /// </summary>
        protected override global::System.Globalization.NumberStyles style
        {
            get
            {
                return (Store.ModeMotorola == MotorolaDisplayModes.Hexadecimal || Store.ModeMotorola == MotorolaDisplayModes.ModernHexadecimal) ? global::System.Globalization.NumberStyles.HexNumber : global::System.Globalization.NumberStyles.Number;
            }
        }

        public Motorola(Store store) : base(Protocols.Motorola, store)
        {

        }

        /// <summary>
        /// In Motorola mode "800123" is above 800000, so 123 remains and shifts to 1968. In the
        /// plain modes decimal 1975 drops its low four bits to 1968. On a parse failure TryParse
        /// leaves value 0 and false is returned.
        /// </summary>
        bool IFormat.Group(string group, out uint value)
        {
            if (uint.TryParse(group, this.style, null, out value))
            {
                switch (this.Store.ModeMotorola)
                {
                    case MotorolaDisplayModes.Decimal:
                    case MotorolaDisplayModes.Hexadecimal:
                        {
                            value &= 0xfff0;
                            break;
                        }
                    case MotorolaDisplayModes.ModernDecimal:
                    case MotorolaDisplayModes.ModernHexadecimal:
                        {
                            value <<= 4;
                            break;
                        }
                    case MotorolaDisplayModes.Motorola:
                        {
                            value = ((value > 800000) ? value - 800000 : value) << 4;
                            break;
                        }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reverses the parse scaling: 1968 shows as "1968" in Decimal, "07B0" in Hexadecimal,
        /// "00123" in ModernDecimal, "007B" in ModernHexadecimal and "800123" in Motorola mode.
        /// </summary>
        string IFormat.Group(uint group)
        {
            uint shown;
            switch (this.Store.ModeMotorola)
            {
                case MotorolaDisplayModes.Decimal:
                    {
                        return group.ToString("D4");
                    }
                case MotorolaDisplayModes.ModernDecimal:
                    {
                        shown = (group >> 4);
                        return shown.ToString("D5");
                    }
                case MotorolaDisplayModes.Motorola:
                    {
                        shown = (group >> 4) + 800000;
                        return shown.ToString("D6");
                    }
                case MotorolaDisplayModes.Hexadecimal:
                    {
                        return group.ToString("X4");
                    }
                case MotorolaDisplayModes.ModernHexadecimal:
                    {
                        shown = (group >> 4);
                        return shown.ToString("X4");
                    }
                default:
                    {
                        return group.ToString();
                    }
            }
        }
        /// <summary>
        /// Each listed mode keeps only the low 16 bits, so decimal 70000 becomes 4464; Motorola
        /// mode first removes the offset, so "700042" gives 42.
        /// </summary>
        bool IFormat.User(string user, out uint value)
        {
            if (uint.TryParse(user, this.style, null, out value))
            {
                switch (this.Store.ModeMotorola)
                {
                    case MotorolaDisplayModes.Decimal:
                    case MotorolaDisplayModes.Hexadecimal:
                        {
                            value &= 0xffff;
                            break;
                        }
                    case MotorolaDisplayModes.ModernDecimal:
                    case MotorolaDisplayModes.ModernHexadecimal:
                        {
                            value &= 0xffff;
                            break;
                        }
                    case MotorolaDisplayModes.Motorola:
                        {
                            value = (value > 700000) ? value - 700000 : value;
                            value &= 0xffff;
                            break;
                        }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Motorola mode adds the offset back, so 42 shows as "700042"; decimal modes pad to five
        /// digits and hex modes to four.
        /// </summary>
        string IFormat.User(uint user)
        {
            uint shown;
            switch (this.Store.ModeMotorola)
            {
                case MotorolaDisplayModes.Decimal:
                case MotorolaDisplayModes.ModernDecimal:
                    {
                        return user.ToString("D5");
                    }
                case MotorolaDisplayModes.Motorola:
                    {
                        shown = user + 700000;
                        return shown.ToString("D6");
                    }
                case MotorolaDisplayModes.Hexadecimal:
                case MotorolaDisplayModes.ModernHexadecimal:
                    {
                        return user.ToString("X4");
                    }
                default:
                    {
                        return user.ToString();
                    }
            }
        }
        /// <summary>
        /// Indexes a 23-entry table and prints one decimal place in the current culture, so code 13
        /// gives "1.9" where the separator is a period; codes of 23 and above give empty.
        /// </summary>
        string IFormat.Access(ushort access)
        {
            if (access < MSETableB.Length)
            {
                return MSETableB[access].ToString("F1");
            }
            return String.Empty;
        }
        string IFormat.Type(Types.Channel channel)
        {
            if (!channel.Active)
            {
                return String.Empty;
            }
            return Type(channel.Service, channel.Type);
        }
        /// <summary>
        /// Only Vote, Aloha, Clear, Emergency, Data and Page entries get a type name.
        /// </summary>
        string IFormat.Type(Types.History history)
        {
            if (history.Verb != Verbs.Vote && history.Verb != Verbs.Aloha && history.Verb != Verbs.Clear && history.Verb != Verbs.Emergency && history.Verb != Verbs.Data && history.Verb != Verbs.Page)
            {
                return String.Empty;
            }
            return Type(history.Service, history.Type);
        }

        #region Shared
        private static float[] MSETableB = { -5.0f, -4.0f, -3.5f, -3.0f, -2.5f, -2.0f, -1.5f, -1.0f, -0.5f, 0.0f, 0.5f, 1.0f, 1.5f, 1.9f, 2.3f, 2.7f, 3.1f, 3.5f, 3.9f, 4.1f, 4.4f, 4.6f, 5.0f };
        /// <summary>
        /// RTMSStatus returns "RTMS" whatever the type. Otherwise type 0x34 masks to 20 and names
        /// "Speech Call Set-up", while masked code 31 falls one past the 31 names.
        /// </summary>
        private string Type(Services service, UInt16 type)
        {
            if (service == Services.RTMSStatus)
            {
                return "RTMS";
            }
            // Only the low five bits of the type pick a name; a code past the table end shows as
            // empty.
            return (type & 0x1f) < ChannelNames.Length ? ChannelNames[type & 0x1f] : String.Empty;
        }
        /// <summary>
        /// Indexed by the masked type code 0 to 30; several codes share "Unknown Format or Size".
        /// </summary>
        private static string[] ChannelNames = { "Unknown Format or Size", "Binary Format Format", "ACOM Bin Format or Size", "RTMS Bin Format or Size", "Advanced Messaging", "UTF-8 Advanced Messaging", "Low Speed Data", "Low Speed With ARQ", "Speech Trunking Beginning", "Status Request", "Status Transfer", "Status Update - Set/Reset Condition", "Status Acknowledgement - Set/Reset Condition", "Status Response", "Message Acknowledgement", "Message Forward", "Status Emergency - Set/Reset Condition", "Status Emergency Test - Set/Reset Condition", "Status Emergency Acknowledgement", "Status Emergency Test Acknowledgement", "Speech Call Set-up", "Repeater BSY/AVAIL", "Unit Echo/Hints Select", "Channel Unavailable", "Unknown Format or Size", "Unknown Format or Size", "Speech Trunking Ending", "ACOM/RTMS Continuation", "High Speed Data", "H.Speed Data Continuation", "Extended Group Address" };
        #endregion
    }
}
