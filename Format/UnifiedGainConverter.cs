namespace Format
{
	/// <summary>
	/// The unified gain (LNA, mixer and VGA together) in steps 0 to 21. The receiver sets 22 when a
	/// single stage is set by itself, shown as "Manual".
	/// </summary>
	public class UnifiedGainConverter : GainConverter
	{
		public UnifiedGainConverter() : base(0, 21, 1)
		{
			gains[22] = "Manual";
		}
	}
}
