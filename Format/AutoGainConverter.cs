namespace Format
{
	/// <summary>
	/// A gain stage of 0 to 15 that can also be left to the device's automatic gain control, shown
	/// as "Auto" and kept as 255.
	/// </summary>
	public class AutoGainConverter : GainConverter
	{
		public const byte Auto = byte.MaxValue;

		public AutoGainConverter()
		{
			gains[Auto] = "Auto";
		}
	}
}
