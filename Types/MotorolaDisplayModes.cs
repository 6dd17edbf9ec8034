namespace Types
{
	/*!
     *! \brief The mode that the display will represent address data in.
     *
     *! This enumeration declares that hexadecimal, decimal or Motorola representations are required.
     */
	public enum MotorolaDisplayModes
	{
		[global::System.ComponentModel.Description("Hexadecimal")] Hexadecimal,
		[global::System.ComponentModel.Description("Decimal")] Decimal,
		[global::System.ComponentModel.Description("Motorola")] Motorola,
		/// <summary>
		/// Members are numbered by position, so inserting before an existing member renumbers every
		/// one after it.
		/// </summary>
		[global::System.ComponentModel.Description("Modern Hexadecimal")] ModernHexadecimal,
		[global::System.ComponentModel.Description("Modern Decimal")] ModernDecimal
	};
}
