/*
 * Holds two long positions, a Partition key and a hide flag.
 */
namespace Types
{
	public struct Descriptor
	{
		public long Index;
		public long Row;
		public Partition Part;
		public bool Hide;
	};
}
