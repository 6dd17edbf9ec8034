using System;
using System.ComponentModel;
using System.Linq;

namespace Format
{
	/// <summary>
	/// Lays out a property sheet by the PropertyOrder of each property. Properties without one come
	/// last; equal orders keep their declared order.
	/// </summary>
	public class PropertySorter : ExpandableObjectConverter
	{
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);
			string[] names = pdc.Cast<PropertyDescriptor>()
				.OrderBy(property => (property.Attributes[typeof(PropertyOrderAttribute)] as PropertyOrderAttribute)?.Order ?? int.MaxValue)
				.Select(property => property.Name)
				.ToArray();

			return pdc.Sort(names);
		}
	}
}
