/*
 * Shows MotorolaPlans values as fixed labels in an exclusive drop-down: ConvertTo looks a value's
 * label up, and ConvertFrom searches the labels back to a value.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Types;
using System.Globalization;

namespace Format
{
	public class MotorolaConverter : StringConverter
	{
		/// <summary>
		/// One label per plan, and the labels are unique, so the reverse search in ConvertFrom
		/// finds at most one match.
		/// </summary>
		Dictionary<MotorolaPlans, string> plans;

		public MotorolaConverter()
		{
			plans = new Dictionary<MotorolaPlans, string>();
			plans[MotorolaPlans.all] = "All Zones/Plans";
			plans[MotorolaPlans.None] = "Zone 1";
			plans[MotorolaPlans.a] = "Plan A";
			plans[MotorolaPlans.b] = "Plan B";
			plans[MotorolaPlans.ab] = "Plans A and B";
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
			return new StandardValuesCollection(plans.Keys.ToList());
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return (sourceType == typeof(string));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string str;
			MotorolaPlans match;

			try
			{
				if (value is string)
				{
					str = value as string;

					// Exact, case-sensitive comparison, so "Plan B" returns MotorolaPlans.b.
					foreach (MotorolaPlans m in plans.Keys)
					{
						if (plans[m] == str)
							return m;
					}
				}

				// Any non-string value or unknown label becomes MotorolaPlans.None, which displays
				// as "Zone 1".
				match = MotorolaPlans.None;
			}

			catch (Exception) { return base.ConvertFrom(context, culture, value); }

			return match;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			MotorolaPlans match;

			try
			{
				// Label used when the value is not a MotorolaPlans.
				string str = plans[MotorolaPlans.all];

				if (value is MotorolaPlans)
				{
					match = (MotorolaPlans)value;

					// For a plan with no entry, TryGetValue overwrites str with null, so null is
					// returned rather than the default label.
					plans.TryGetValue(match, out str);
				}

				return str;
			}

			catch (Exception) { return base.ConvertTo(context, culture, value, destinationType); }
		}
	}
}
