using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Format
{
	/// <summary>
	/// Shows a byte gain stage by its step number, in a fixed, exclusive list of the steps the
	/// stage takes (0 to 15 here).
	/// </summary>
	public class GainConverter : TypeConverter
	{
		protected Dictionary<byte, string> gains = new Dictionary<byte, string>();

		public GainConverter() : this(0, 15, 1) { }

		protected GainConverter(int first, int last, int step)
		{
			for (int gain = first; gain <= last; gain += step)
				gains[(byte)gain] = gain.ToString();
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// The list holds the byte values; ConvertTo supplies their labels.
			return new StandardValuesCollection(gains.Keys.ToList());
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string text)
			{
				foreach (var gain in gains)
				{
					if (gain.Value == text.Trim())
						return gain.Key;
				}
			}

			// Text that names no step is refused by the base converter.
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is byte gain)
				return gains.TryGetValue(gain, out string text) ? text : gain.ToString();

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
