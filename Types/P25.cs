namespace Types
{
	/// <summary>
	/// P25 service bits of an address's Mask, as the P25 grid rows test them.
	/// </summary>
	[global::System.Flags]
	public enum P25 : ushort
	{
		Secure = 0x4,
		FDMA = 0x10,
		TDMA1 = 0x20,
		TDMA2 = 0x40,
		Data = 0x200,
	};
}
