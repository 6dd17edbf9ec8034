/*
 * Supplies the default IFormat behaviour shared by protocol formatters, turning stored numbers,
 * frequencies, bandwidths and timestamps into display text and back. Derived classes override the
 * style property to switch whole-number entry and padding between decimal and hex, and may
 * re-implement IFormat to replace individual members. Bandwidth and frequency use a culture built
 * once from the store's theme, while whole-number parses pass a null provider and so follow the
 * current thread culture. Timestamps also depend on the store's stamp mode.
 */
using System;
using System.Globalization;
using Types;

namespace Format
{
	public class Formatter : IFormat
	{
		#region vars

		/// <summary>
		/// Index 0 is blank so DateTime.Month, which runs 1 to 12, indexes the abbreviation
		/// directly.
		/// </summary>
		private static string[] months = new string[]
		{
			"", "Jan", "Feb", "Mar", "Apr",	"May", "Jun", "Jul", "Aug",	"Sep", "Oct", "Nov", "Dec"
		};

		private Types.Protocols protocol;
		private Types.Store store;
		public CultureInfo culture;

		#endregion

		#region constructor

		public Formatter(Types.Protocols protocol, Types.Store store)
		{
			this.Store = store;
			this.protocol = protocol;
			// The second argument lets user overrides of that culture apply.
			this.culture = new CultureInfo(store.Theme.Culture, true);
		}
		#endregion

		#region properties

		Types.Protocols IFormat.Protocol
		{
			get { return this.protocol; }
		}
		public Types.Store Store
		{
			get { return this.store; }
			private set { this.store = value; }
		}

		#endregion

		#region protected properties

		/// <summary>
		/// Decimal by default; the padded output formats below compare against HexNumber, so any
		/// other style pads as decimal.
		/// </summary>
		protected virtual NumberStyles style
		{
			get { return NumberStyles.Number; }
		}
		#endregion

		#region IFormat

		/// <summary>
		/// Text is in thousands of the stored unit: "12.5" becomes 12500, with any fraction beyond
		/// that truncated toward zero by the cast.
		/// </summary>
		bool IFormat.BW(string text, out int value)
		{
			double tmp = 0;

			if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, this.culture, out tmp))
			{
				tmp *= 1000;
				value = (int)tmp;
			}
			else
			{
				value = 0;
				return false;
			}
			return true;
		}
		/// <summary>
		/// Inverse of the parse: 12500 shows as 12.500 in the theme culture.
		/// </summary>
		string IFormat.BW(int value)
		{
			return (value / 1000.0).ToString("0.000", this.culture);
		}

		bool IFormat.Group(string text, out uint value)
		{
			return UInt32.TryParse(text, this.style, null, out value);
		}
		string IFormat.Group(uint value)
		{
			return value.ToString(this.style == NumberStyles.HexNumber ? "X4" : "0000");
		}

		bool IFormat.User(string text, out uint value)
		{
			return UInt32.TryParse(text, this.style, null, out value);
		}
		string IFormat.User(uint value)
		{
			return value.ToString(this.style == NumberStyles.HexNumber ? "X5" : "00000");
		}

		bool IFormat.Port(string text, out uint value)
		{
			return UInt32.TryParse(text, this.style, null, out value);
		}
		string IFormat.Port(uint value)
		{
			return value.ToString(this.style == NumberStyles.HexNumber ? "X4" : "0000");
		}

		/// <summary>
		/// Input is megahertz with digits and a decimal point only, no sign, whitespace or group
		/// separators. Zero passes as is; other values must lie between 136 and 940 inclusive, so
		/// "451.0125" stores 451012500.
		/// </summary>
		bool IFormat.Hertz(string text, out long value)
		{
			double tmp = 0;

			if (double.TryParse(text, global::System.Globalization.NumberStyles.AllowDecimalPoint, this.culture, out tmp))
			{
				if (tmp != 0)
				{
					if (tmp < 136 || tmp > 940)
					{
						value = 0;
						return false;
					}
				}
				tmp *= 1e6;
				// Rounded to whole hertz, then cast to int, so the stored value must fit in that
				// range: 940 becomes 940000000.
				value = (int)Math.Round(tmp);
				return true;
			}
			value = 0;
			return false;
		}
		string IFormat.Hertz(long value)
		{
			// 451012500 shows as 451.012500.
			return (value / 1e6).ToString("000.000000", this.culture);
		}

		bool IFormat.LCN(string text, out ushort value)
		{
			return ushort.TryParse(text, this.style, null, out value);
		}
		string IFormat.LCN(ushort value)
		{
			// Three hex or four decimal digits are minimum widths; wider values are shown in full.
			return value.ToString(this.style == NumberStyles.HexNumber ? "X3" : "0000");
		}

		bool IFormat.Site(string text, out ushort value)
		{
			return ushort.TryParse(text, this.style, null, out value);
		}
		string IFormat.Site(ushort value)
		{
			return value.ToString(this.style == NumberStyles.HexNumber ? "X3" : "0000");
		}

		/// <summary>
		/// System numbers are hex in both directions regardless of style.
		/// </summary>
		string IFormat.System(uint value)
		{
			return value.ToString("X5");
		}
		bool IFormat.System(string text, out uint value)
		{
			return uint.TryParse(text, NumberStyles.HexNumber, null, out value);
		}

		string IFormat.Access(ushort value)
		{
			if (value >= 0x1000)
				return string.Empty;

			return value.ToString("X4");
		}

		string IFormat.Stamp(DateTime value, bool grid)
		{
			// MinValue and MaxValue act as sentinels for unknown and never.
			if (value == DateTime.MinValue)
			{
				// minimum DateTime value
				return "<unknown>";
			}

			else if (value == DateTime.MaxValue)
			{
				// maximum DateTime value
				return "<never>";
			}

			if (grid == false)
			{
				// not in a grid... display the full DateTime.
				return value.ToString();
			}

			if (Store.Stamp != StampModes.Terse)
			{
				return value.ToString("G");
			}

			// Age is measured against local now; a future value has negative age and falls through
			// to the time-of-day form.
			var diff = DateTime.Now - value;

			if (diff > TimeSpan.FromDays(365))
			{
				// greater than a year
				return String.Format("{0}-{1}-{2}", value.Year, months[value.Month], value.Day);
			}

			if (diff > TimeSpan.FromDays(7))
			{
				// within a year
				return String.Format("{0}-{1}", months[value.Month], value.Day);
			}

			if (diff > TimeSpan.FromDays(1))
			{
				// within a week
				var dow = value.DayOfWeek;
				// Takes the first three letters of the enum name, such as Mon.
				var day = dow.ToString().Substring(0, 3);
				return String.Format("{0}, {1}:{2}", day, value.Hour, value.Minute);
			}

			// within a day
			return value.ToShortTimeString();
		}

		/// <summary>
		/// Base type text is just the numeric type.
		/// </summary>
		string IFormat.Type(Types.Channel channel)
		{
			return channel.Type.ToString();
		}

		string IFormat.Type(Types.History history)
		{
			return history.Type.ToString();
		}
		#endregion
	}
}
