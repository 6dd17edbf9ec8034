namespace Format
{
	/// <summary>
	/// HackRF LNA gain: 0 to 40 dB in 8 dB steps.
	/// </summary>
	public class HackRFLnaConverter : GainConverter
	{
		public HackRFLnaConverter() : base(0, 40, 8) { }
	}
}
