using System;
using System.ComponentModel;
using System.Globalization;

namespace Format {
	/// <summary>
	/// Converts a decimal to a string. Can be used if the value is expected to be between a range.
	/// </summary>
	public class NumericUpDownTypeConverter : TypeConverter {
		/// <summary>
		/// Can handle strings and other decimals.
		/// </summary>
		/// <param name="context">Provides a format context.</param>
		/// <param name="sourceType">A <see cref="Type"/> that represents the type you want to convert from.</param>
		/// <returns>Whether the type can handle it.</returns>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => true;

		/// <summary>
		/// Converts from strings and decimals to a decimal and/or within the bounds. 
		/// </summary>
		/// <param name="context">Provides a format context.</param>
		/// <param name="culture">The <see cref="CultureInfo"/> to use as the current culture.</param>
		/// <param name="value">The value to convert.</param>
		/// <returns><see cref="decimal"/>.</returns>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			try {
				// Non-string input is first converted to the property's own type so its text can
				// be parsed as a decimal.
				string text = value is string ? value as string :
						Convert.ChangeType(value, context.PropertyDescriptor.PropertyType).ToString();
				decimal number = 0.0M;
				// Text that does not parse becomes 1, not 0, before range clamping; for example
				// "abc" with range 5 to 10 gives 5.
				if (!decimal.TryParse(text, out number)) {
					number = 1.0M;
				}
				// Without a MinMaxAttribute the parsed number passes through unclamped.
				MinMaxAttribute range = (MinMaxAttribute)(context.PropertyDescriptor.Attributes[typeof(MinMaxAttribute)]);

				if (range != null) {
					number = range.PutInRange(number);
				}

				// The result goes back to the property's type, so a decimal like 2.7 may be
				// rounded or fail for an integer property.
				return Convert.ChangeType(number, context.PropertyDescriptor.PropertyType);
			} catch { }

			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// Converts a decimal to a decimal and/or within the bounds.
		/// </summary>
		/// <param name="context">Provides a format context.</param>
		/// <param name="culture">The <see cref="CultureInfo"/> to use as the current culture.</param>
		/// <param name="value">The value to convert.</param>
		/// <param name="destinationType">The type to convert to.</param>
		/// <returns><see cref="decimal"/>.</returns>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			try {
				if (destinationType == typeof(string)) {
					// With no context the value converts directly; with one, it is first cast to
					// the property type so the text matches that type's formatting.
					return context == null ? Convert.ChangeType(value, destinationType) :
							Convert.ChangeType(value, context.PropertyDescriptor.PropertyType).ToString();
				}

				return Convert.ChangeType(value, destinationType);
			} catch { }

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
