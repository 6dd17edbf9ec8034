namespace Format
{
	/// <summary>
	/// HackRF VGA (baseband) gain: 0 to 62 dB in 2 dB steps.
	/// </summary>
	public class HackRFVgaConverter : GainConverter
	{
		public HackRFVgaConverter() : base(0, 62, 2) { }
	}
}
