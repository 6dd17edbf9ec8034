/*
 * Call-type flags, where BothCalls (3) equals GroupCalls (1) combined with UnitCalls (2).
 */
namespace Types
{
	public enum Calls
	{
		GroupCalls = 1,
		UnitCalls = 2,
		BothCalls = 3,
	};
}
