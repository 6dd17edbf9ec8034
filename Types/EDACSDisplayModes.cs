namespace Types
{
	/*!
     *! \brief The mode that the display will represent address data in.
     *
     *! This enumeration declares that hexadecimal, decimal or fleet representations are required.
     */
	public enum EDACSDisplayModes
	{
		[global::System.ComponentModel.Description("Hexadecimal")] Hexadecimal,
		[global::System.ComponentModel.Description("Decimal")] Decimal,
		/// <summary>
		/// The member is named AFS but displayed as Fleet through its Description.
		/// </summary>
		[global::System.ComponentModel.Description("Fleet")] AFS
	};
}
