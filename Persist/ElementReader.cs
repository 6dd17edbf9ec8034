using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Persist
{
	/// <summary>
	/// Reads the files that AttributeXmlWriter writes. TryReadAttribute reads one attribute of the
	/// current start element without moving the reader, in the form the writer gives it: T/F for
	/// booleans, numbers in the current culture, dates as Y/M/D@h:m:s and annunciators by name.
	/// Each overload returns false and sets the default when the attribute is absent or does not
	/// parse.
	/// </summary>
	internal class ElementReader : XmlTextReader
	{
		public ElementReader(Stream stream) :
			base(stream)
		{
		}

		public bool TryReadAttribute(string name, out string value)
		{
			value = GetAttribute(name);
			return value != null;
		}

		public bool TryReadAttribute(string name, out bool value, bool missing)
		{
			string text = GetAttribute(name);
			value = missing;
			if (text == null)
				return false;
			switch (text.Trim())
			{
				case "T": case "1": case "true": case "True":
					value = true;
					return true;
				case "F": case "0": case "false": case "False":
					value = false;
					return true;
			}
			return false;
		}

		/// <summary>
		/// Also reads a flag the writer wrote as T or F, as 1 or 0: the VFO settings are read as
		/// bytes.
		/// </summary>
		public bool TryReadAttribute(string name, out byte value)
		{
			value = 0;
			string text = GetAttribute(name);
			if (text == "T" || text == "F")
			{
				value = (byte)(text == "T" ? 1 : 0);
				return true;
			}
			return text != null && byte.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value);
		}

		public bool TryReadAttribute(string name, out short value)
		{
			value = 0;
			string text = GetAttribute(name);
			return text != null && short.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value);
		}

		public bool TryReadAttribute(string name, out float value)
		{
			value = 0f;
			string text = GetAttribute(name);
			return text != null && float.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
		}

		public bool TryReadAttribute(string name, out double value)
		{
			value = 0d;
			string text = GetAttribute(name);
			return text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
		}

		public bool TryReadAttribute(string name, out int value, NumberStyles style)
		{
			value = 0;
			string text = GetAttribute(name);
			return text != null && int.TryParse(text, style, CultureInfo.CurrentCulture, out value);
		}

		public bool TryReadAttribute(string name, out uint value, NumberStyles style)
		{
			value = 0u;
			string text = GetAttribute(name);
			return text != null && uint.TryParse(text, style, CultureInfo.CurrentCulture, out value);
		}

		public bool TryReadAttribute(string name, out ushort value, NumberStyles style)
		{
			value = 0;
			string text = GetAttribute(name);
			return text != null && ushort.TryParse(text, style, CultureInfo.CurrentCulture, out value);
		}

		public bool TryReadAttribute(string name, out long value, NumberStyles style)
		{
			value = 0L;
			string text = GetAttribute(name);
			return text != null && long.TryParse(text, style, CultureInfo.CurrentCulture, out value);
		}

		public bool TryReadAttribute(string name, out DateTime value)
		{
			value = DateTime.MinValue;
			string text = GetAttribute(name);
			return text != null && DateTime.TryParseExact(text, "yyyy/M/d@H:m:s", CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
		}

		public bool TryReadAttribute(string name, out Types.Annunciators value)
		{
			value = Types.Annunciators.Nothing;
			string text = GetAttribute(name);
			return text != null && Enum.TryParse(text, out value);
		}
	}
}
