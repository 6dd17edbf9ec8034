/*
 * Gives the three Calls values labels for a property grid. The grid offers only the dictionary's
 * keys, ConvertTo shows each key by its label, and ConvertFrom maps a chosen label back to its
 * key.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Types;
using System.Globalization;

namespace Format
{
	/// <summary>
	/// Shows the Calls values by label in a fixed, exclusive list.
	/// </summary>
	public class CallsConverter : TypeConverter
	{
		Dictionary<Calls, string> calls;

		public CallsConverter()
		{
			calls = new Dictionary<Calls, string>();
			calls[Calls.GroupCalls] = "Group Calls";
			calls[Calls.UnitCalls] = "Unit Calls";
			calls[Calls.BothCalls] = "Group and Unit Calls";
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
			return new StandardValuesCollection(calls.Keys.ToList());
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return (sourceType == typeof(string));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string str)
			{
				// The label must match exactly, case and spaces included, because the text is not
				// trimmed. Text that matches no label falls to the base converter, which refuses
				// it.
				foreach (Calls c in calls.Keys)
				{
					if (calls[c] == str)
						return c;
				}
			}

			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// A Calls value missing from the table is shown by the base converter, as its enum
			// name.
			if (destinationType == typeof(string) && value is Calls match && calls.TryGetValue(match, out string str))
				return str;

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
