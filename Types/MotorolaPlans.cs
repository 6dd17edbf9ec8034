/*
 * Motorola plans stored as a byte, each with a Description text for display; the values count up
 * in declaration order from Australia at 0 to ab at 8.
 */
namespace Types
{
	public enum MotorolaPlans : byte
	{
		[global::System.ComponentModel.Description("Australia")] Australia,
		[global::System.ComponentModel.Description("North America")] NorthAmerica,
		[global::System.ComponentModel.Description("Rebanded")] Rebanded,
		[global::System.ComponentModel.Description("Red Deer")] RedDeer,
		[global::System.ComponentModel.Description("Splinter")] Splinter,
		[global::System.ComponentModel.Description("All Zones/Plans")] all,
		[global::System.ComponentModel.Description("Plan A")] a,
		[global::System.ComponentModel.Description("Plan B")] b,
		[global::System.ComponentModel.Description("Plans A and B")] ab,
		/// <summary>
		/// None is pinned at 127, well above the plans numbered 0 to 8, so adding plans before it
		/// does not shift its value.
		/// </summary>
		[global::System.ComponentModel.Description("None")] None = 127,
	}
}
