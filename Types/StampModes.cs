namespace Types
{
	/*!
     *! \brief The mode that the display will represent time data in.
     *
     *! This enumeration declares that terse or verbose representations are required.
     */
	public enum StampModes
	{
		/// <summary>
		/// Terse is zero, making it the default; Description gives display text.
		/// </summary>
		[global::System.ComponentModel.Description("Terse")]
		Terse,
		[global::System.ComponentModel.Description("Verbose")]
		Verbose
	};
}
