using System;

namespace Format
{
	/// <summary>
	/// Place of a property among the rows of a property sheet; PropertySorter reads it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class PropertyOrderAttribute : Attribute
	{
		public PropertyOrderAttribute(int order)
		{
			Order = order;
		}

		/// <summary>
		/// Lower values come first.
		/// </summary>
		public int Order { get; }
	}
}
