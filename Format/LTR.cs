namespace Format {
	/// <summary>All formatting for the LTR protocol.</summary>
	public class LTR : Formatter, IFormat {

		/// <summary>NumberStyles to interpret a string in a specific DisplayMode.</summary>
		protected override global::System.Globalization.NumberStyles style {
			get {
				// Hex mode parses digits A-F without a prefix; any other mode uses Number, which
				// accepts sign and thousands separators but no hex letters.
				if (Store.ModeLTR == Types.DisplayModes.Hexadecimal) return global::System.Globalization.NumberStyles.HexNumber;
				else                                         return global::System.Globalization.NumberStyles.Number;
			}
		}

		/// <summary>Creates the driving type with binding.</summary>
		/// <param name="inBind" type="Store">to operate with.</param>
		public LTR(Types.Store inBind) : base (Types.Protocols.LTR, inBind) {

		}

		/// <summary>
		/// Makes the binded <see cref="Types.Channel" /> to it's textual representation.
		/// </summary>
		/// <param name="channel" type="Types.Channel">binded instance.</param>
		/// <returns type="string">formatted name.</returns>
		string IFormat.Type(Types.Channel channel) {
			// An inactive channel shows as empty text, so no service or type reaches the
			// conversion.
			if (!channel.Active) return string.Empty;
			return Convert(channel.Service, channel.Type);
		}

		/// <summary>
		/// Makes the binded <see cref="Types.History" /> to it's textual representation.
		/// </summary>
		/// <param name="history" type="Types.History">binded instance.</param>
		/// <returns type="string">formatted type.</returns>
		string IFormat.Type(Types.History history) {
			// Only these six verbs carry a service and type worth showing; every other verb yields
			// empty text rather than a converted value.
			if (history.Verb != Types.Verbs.Null    &&
				history.Verb != Types.Verbs.RECEIVE    &&
				history.Verb != Types.Verbs.DATA_IN    &&
				history.Verb != Types.Verbs.DATA_OUT   &&
				history.Verb != Types.Verbs.SEND       &&
				history.Verb != Types.Verbs.SEND_NO_ACK) return string.Empty;
			// Convert returns empty text for every service and type.
			return Convert(history.Service, history.Type);
		}

		/// <summary>
		/// Converts one service to a string representation with respect to the DisplayMode.
		/// </summary>
		/// <param name="service" type="Types.Services">the Bind.Service.</param>
		/// <param name="type" type="ushort">the Bind.Type.</param>
		/// <returns type="string">the text.</returns>
		private string Convert(Types.Services service, ushort type) {
			return string.Empty;
		}
	}
}
