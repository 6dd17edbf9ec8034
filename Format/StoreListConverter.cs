/*
 * Base for drop-downs whose choices are string lists held by a Store. Before each grid call it
 * finds the Store from the edited object, a Radio or VFO of either of two kinds, and subclasses
 * override deduce to fill List from that Store. GetStandardValues then returns List.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Types;
using System.Globalization;

namespace Format
{
	public class StoreListConverter : StringConverter
	{
		Store bind = null;
		/// <summary>
		/// Null until a subclass fills it; a failed lookup keeps whatever an earlier successful one
		/// set.
		/// </summary>
		protected List<string> List = null;

		protected Store Bind
		{
			get { return bind; }
			set { bind = value; }
		}

		/// <summary>
		/// Returns true and sets Bind on the first matching object type; a VFO reaches its Store
		/// through its Radio.
		/// </summary>
		protected virtual bool deduce(ITypeDescriptorContext context)
		{
			if (context != null)
			{
				if (context.Instance is Radio)
				{
					Radio instance = context.Instance as Radio;
					Bind = instance.Bind.Store;

					return true;
				}
				if (context.Instance is VFO)
				{
					VFO instance = context.Instance as VFO;
					Bind = instance.Bind.Radio.Store;

					return true;
				}
				if (context.Instance is Types.Radio)
				{
					Types.Radio instance = context.Instance as Types.Radio;
					Bind = instance.Store;

					return true;
				}
				if (context.Instance is Types.VFO)
				{
					Types.VFO instance = context.Instance as Types.VFO;
					Bind = instance.Radio.Store;

					return true;
				}
			}

			// A null context or any other object type leaves Bind unchanged.
			return false;
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
            // Called only to refresh Bind and List for this context; its result is ignored.
            deduce(context);
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
            deduce(context);
			return true;
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
            deduce(context);
			return (sourceType == typeof(string));
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
            deduce(context);
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
            deduce(context);
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
            deduce(context);
			return new StandardValuesCollection(List);
		}
	}
}
