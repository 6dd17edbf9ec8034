namespace Format {

	/// <summary>Formatter for any block protocol.</summary>
	public class Nothing : Formatter, IFormat {

		/// <summary>Creates the driving type with binding.</summary>
		/// <param name="inBind" type="Store">to operate with.</param>
		public Nothing(Types.Store inBind) : base(Types.Protocols.Nothing, inBind) {

		}

		/// <summary>
		/// Makes the binded <see cref="Types.Channel" /> to it's textual representation.
		/// </summary>
		/// <param name="channel" type="Types.Channel">binded instance.</param>
		/// <returns type="string">formatted name.</returns>
		string IFormat.Type(Types.Channel channel) {
			// An inactive channel shows as empty text, so its service and type are ignored.
			if (!channel.Active) return string.Empty;
			return Convert(channel.Service, channel.Type);
		}

		/// <summary>
		/// Makes the binded <see cref="Types.History" /> to it's textual representation.
		/// </summary>
		/// <param name="history" type="Types.History">binded instance.</param>
		/// <returns type="string">formatted type.</returns>
		string IFormat.Type(Types.History history) {
			// Only these six verbs pass on to conversion; all others give empty text.
			if (history.Verb != Types.Verbs.Null    &&
				history.Verb != Types.Verbs.RECEIVE    &&
				history.Verb != Types.Verbs.DATA_IN    &&
				history.Verb != Types.Verbs.DATA_OUT   &&
				history.Verb != Types.Verbs.SEND       &&
				history.Verb != Types.Verbs.SEND_NO_ACK) return string.Empty;
			return Convert(history.Service, history.Type);
		}

		/// <summary>
		/// Converts one service to a string representation with respect to the DisplayMode.
		/// </summary>
		/// <param name="service" type="Types.Services">the Bind.Service.</param>
		/// <param name="type" type="ushort">the Bind.Type.</param>
		/// <returns type="string">the text.</returns>
		private string Convert(Types.Services service, ushort type) {
			// Every service and type converts to empty text, so this formatter always shows blank
			// type text.
			return string.Empty;
		}
	}
}
