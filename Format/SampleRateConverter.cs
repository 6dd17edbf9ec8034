/*
 * Supplies the property grid with a closed drop-down list of sample rates and converts between
 * their text and numeric forms. The list comes from the radio found through the grid context. Text
 * that parses as an int becomes that int, and int or long values are shown with ToString.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Types;

namespace Format
{
    public class SampleRateConverter : StringConverter
    {
        private Types.Radio GetRadio(ITypeDescriptorContext context)
        {
            if (context == null) return null;
            // When the instance is a Radio, its Bind is used. Otherwise the instance itself is
            // tried as a Types.Radio, and the result is null when it is neither.
            switch (context.Instance)
            {
                case Radio value: return value.Bind;
                default: return context.Instance as Types.Radio;
            }
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
        /// <summary>
        /// Exclusive means the grid offers only the listed rates, not free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            try
            {
                int result;
                // For example, "48000" returns the int 48000. Text that does not parse goes to the
                // base converter instead.
                if (value is string namestring && int.TryParse(namestring, out result)) return result;
            }
            catch (Exception)
            {
                // Do Nothing
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            try { if (value is int || value is long) return value.ToString(); }
            catch (Exception)
            {
                // Do Nothing
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The radio's SampleRates are copied into an array for the drop-down list.
            return new StandardValuesCollection(GetRadio(context).SampleRates.ToArray());
        }
    }
}
