/*
 * Shows Roles values as fixed labels in an exclusive drop-down, using the same lookup and fallback
 * scheme as the Motorola plan converter.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Types;
using System.Globalization;

namespace Format
{
	public class RoleConverter : StringConverter
	{
		/// <summary>
		/// Each role has a unique label, so ConvertFrom's reverse search finds at most one match.
		/// </summary>
		Dictionary<Roles, string> roles;

		public RoleConverter()
		{
			roles = new Dictionary<Roles, string>();
			// Users see and type these labels, never the enum names.
			roles[Roles.Voice] = "Transmit Only";
			roles[Roles.Both] = "Receive/Transmit";
			roles[Roles.Signal] = "Receive Only";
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
			return new StandardValuesCollection(roles.Keys.ToList());
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return (sourceType == typeof(string));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string str;
			Roles match;

			try
			{
				if (value is string)
				{
					str = value as string;

					foreach (Roles r in roles.Keys)
					{
						// Exact string match, so "Receive Only" returns Roles.Signal.
						if (roles[r] == str)
							return r;
					}
				}

				// Non-string or unrecognised input defaults to Roles.Signal.
				match = Roles.Signal;
			}

			catch (Exception) { return base.ConvertFrom(context, culture, value); }

			return match;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			Roles match;

			try
			{
				// Default label for values that are not Roles.
				string str = roles[Roles.Signal];

				if (value is Roles)
				{
					match = (Roles)value;

					// An undefined Roles value makes TryGetValue set str to null, which is then
					// returned.
					roles.TryGetValue(match, out str);
				}

				return str;
			}

			catch (Exception) { return base.ConvertTo(context, culture, value, destinationType); }
		}
	}
}
