namespace Types
{
	/*!
     *! \brief The mode that the display will represent address data in.
     *
     *! This enumeration declares that hexadecimal or decimal representations are required.
     */
	public enum DisplayModes
	{
		/// <summary>
		/// Hexadecimal is zero and so the default; Description supplies display text.
		/// </summary>
		[global::System.ComponentModel.Description("Hexadecimal")] Hexadecimal,
		[global::System.ComponentModel.Description("Decimal")] Decimal
	};
}
