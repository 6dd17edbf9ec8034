/*
 * Supplies MPT1327 number parsing style and type text; the style switches to hexadecimal only when
 * the shared Store's MPT1327 mode is Hexadecimal. Both Type overloads drop inactive channels and
 * history verbs other than the six listed, then call a helper that returns an empty string for
 * every service and type. As a result, the type shown for this protocol is always empty.
 */
using System;
using Types;

namespace Format
{
    public class MPT1327 : Formatter, IFormat
    {
        protected override global::System.Globalization.NumberStyles style
        {
            get
            {
                return Store.ModeMPT1327 == DisplayModes.Hexadecimal ? global::System.Globalization.NumberStyles.HexNumber : global::System.Globalization.NumberStyles.Number;
            }
        }

        public MPT1327(Store store) : base(Protocols.MPT1327, store)
        {

        }

        string IFormat.Type(Types.Channel channel)
        {
            if (!channel.Active)
            {
                return String.Empty;
            }
            return Type(channel.Service, channel.Type);
        }
        string IFormat.Type(Types.History history)
        {
            if (history.Verb != Verbs.Vote && history.Verb != Verbs.Aloha && history.Verb != Verbs.Clear && history.Verb != Verbs.Emergency && history.Verb != Verbs.Data && history.Verb != Verbs.Page)
            {
                return String.Empty;
            }
            return Type(history.Service, history.Type);
        }

        #region Shared
        private string Type(Services service, UInt16 type)
        {
            return String.Empty;
        }
        #endregion
    }
}
