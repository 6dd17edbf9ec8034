namespace Types
{
	/*!
	 * \brief Parity modes supported.
	 * 
	 * This enumeration declares the available parity modes.
	 */
	public enum Parities
	{
		/// <summary>
		/// None is zero, so a default parity value means no parity.
		/// </summary>
		None,
		Odd,
		Even,
	};
}
