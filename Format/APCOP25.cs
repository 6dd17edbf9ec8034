/*
 * Specializes the shared formatter for the APCOP25 protocol: LCN, site and system values are
 * entered and shown as two dash-separated parts packed into one number, while group, user and
 * access values stay single numbers. Because the class lists IFormat again, its explicit
 * implementations replace the base ones for calls made through the interface, while BW, Port,
 * Hertz and Stamp still come from Formatter. The style property switches parsing between hex and
 * decimal from the store's display mode, and LCN, site, group and user output read the same mode.
 */
using System;
using System.Globalization;
using Types;

namespace Format
{
	public class APCOP25 : Formatter, IFormat
	{
		#region constructor

		public APCOP25(Types.Store store) : base(Protocols.APCOP25, store) { }
		#endregion

		#region properties

		protected override global::System.Globalization.NumberStyles style
		{
			get
			{
				// Hex entry and display only in Hexadecimal mode; every other mode parses decimal.
				return (this.Store.ModeAPCOP25 == DisplayModes.Hexadecimal) ?
					NumberStyles.HexNumber : NumberStyles.Number;
			}
		}
		#endregion

		#region IFormat

		/// <summary>
		/// Splits "a-b" into a high part shifted up 12 bits and a low 12-bit part, so in decimal
		/// mode "3-25" gives 3*4096+25 = 12313; the ushort cast keeps only the low four bits of the
		/// first part. Text without exactly one dash fails with value 0.
		/// </summary>
		bool IFormat.LCN(string text, out ushort value)
		{
			ushort a, b;
			string[] tmp = text.Split('-');

			if (tmp.Length == 2)
			{
				value = 0;

				if (!ushort.TryParse(tmp[0], this.style, null, out a))
					return false;

				b = 0;

				if (!ushort.TryParse(tmp[1], this.style, null, out b))
					return false;

				value = (ushort)(a << 12);
				value = (ushort)(value | (ushort)(b & 0xfff));
				return true;
			}

			value = default(ushort);
			return false;
		}

		/// <summary>
		/// Reverses the packing above, so 12313 shows as 3-25 in decimal and 3-19 in hex.
		/// </summary>
		string IFormat.LCN(ushort lcn)
		{
			if (this.Store.ModeAPCOP25 == DisplayModes.Hexadecimal)
				return String.Format("{0:X}-{1:X}", lcn >> 12, lcn & 0xfff);

			return String.Format("{0}-{1}", lcn >> 12, lcn & 0xfff);
		}

		/// <summary>
		/// Same scheme with an 8-bit split: "2-5" packs to 2*256+5 = 517.
		/// </summary>
		bool IFormat.Site(string text, out ushort value)
		{
			ushort A, B;
			string[] tmp = text.Split('-');
			if (tmp.Length == 2)
			{
				value = 0;

				A = 0;
				if (!ushort.TryParse(tmp[0], this.style, null, out A))
					return false;

				B = 0;
				if (!ushort.TryParse(tmp[1], this.style, null, out B))
					return false;

				value = (ushort)((A << 8) | (ushort)(B & 0xFF));
				return true;
			}
			value = default(ushort);
			return false;
		}

		string IFormat.Site(ushort site)
		{
			if (this.Store.ModeAPCOP25 == DisplayModes.Hexadecimal)
				return String.Format("{0:X}-{1:X}", site >> 8, site & 0x00ff);

			return String.Format("{0}-{1}", site >> 8, site & 0x00ff);
		}

		string IFormat.System(uint network)
		{
			// Always shown hex, as the parse below reads it.
			return String.Format("{0:X}-{1:X}", network >> 12, network & 0xfff);
		}

		/// <summary>
		/// Both parts are read as hex whatever the mode, so "1-A" gives 0x100A; text without
		/// exactly one dash is instead read whole as a single hex number.
		/// </summary>
		bool IFormat.System(string text, out uint value)
		{
			NumberStyles kind;

			uint a, b;
			string[] tmp = text.Split('-');
			if (tmp.Length == 2)
			{
				value = 0;
				kind = NumberStyles.HexNumber;
				a = 0;
				if (!uint.TryParse(tmp[0], kind, null, out a))
					return false;
				b = 0;
				if (!uint.TryParse(tmp[1], kind, null, out b))
					return false;
				value = ((a << 12) | (b & 0xfff)) & uint.MaxValue;
				return true;
			}

			return uint.TryParse(text, NumberStyles.HexNumber, null, out value);
		}

		bool IFormat.Group(string text, out uint value)
		{
			return UInt32.TryParse(text, this.style, null, out value);
		}
		string IFormat.Group(uint value)
		{
			// Only Decimal mode gives zero-padded decimal; any other mode shows at least four hex
			// digits.
			return value.ToString(this.Store.ModeAPCOP25 == DisplayModes.Decimal ? "0000" : "X4");
		}

		bool IFormat.User(string text, out uint value)
		{
			return UInt32.TryParse(text, this.style, null, out value);
		}
		string IFormat.User(uint value)
		{
			// Same rule as groups, with five digits.
			return value.ToString(this.Store.ModeAPCOP25 == DisplayModes.Decimal ? "00000" : "X5");
		}

		string IFormat.Access(ushort access)
		{
			if (access >= 0x1000)
				return string.Empty;

			return access.ToString("X4");
		}

		string IFormat.Type(Types.Channel channel)
		{
			// An inactive channel shows no type at all.
			if (!channel.Active)
				return string.Empty;

			return this.Type(channel.Service, channel.Type);
		}

		string IFormat.Type(Types.History history)
		{
			// Only blocked, invalid, standby, emergency, cleared and regroup entries get a type;
			// every other verb shows blank.
			if (history.Verb != Verbs.Blocked)
			{
				if (history.Verb != Verbs.Invalid &&
					history.Verb != Verbs.Standby &&
					history.Verb != Verbs.Emergency &&
					history.Verb != Verbs.Cleared &&
					history.Verb != Verbs.Regroups)
					return string.Empty;
			}
			return this.Type(history.Service, history.Type);
		}
		/// <summary>
		/// Talk service wins over any type bits; otherwise bit 0x100 marks roaming, zero means
		/// none, and the rest decodes as two flags plus a 6-bit count, so 0xC5 reads "Stats:
		/// MobGPS5".
		/// </summary>
		private string Type(Types.Services service, ushort type)
		{
			if (service == Types.Services.Talk)
				return "Talk";

			if ((type & 0x100) != 0)
				return "Roam";

			if (type == 0)
				return string.Empty;

			// Statistical type.
			return String.Format("Stats: {0}{1}{2}",
				(type & 0x80) != 0 ? "Mob" : "Fix",
				(type & 0x40) != 0 ? "GPS" : "NONE",
				(type & 0x3f));
		}
		#endregion
	}
}
