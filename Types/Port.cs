/*
 * Address subtype that adds nothing, passing its system straight to the Address constructor.
 */
namespace Types
{
	public class Port : Address
	{
		public Port(Types.System system) : base(system)
		{
		}
	}
}
