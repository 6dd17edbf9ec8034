namespace Types
{
	/*
	 * \brief Declares modulation schemes.
	 * 
	 * This enumeration declares just what schemes of modulation are available for use.
	 */
	public enum Modulations
	{
		/// <summary>
		/// Auto is zero and so is the value of an unset field.
		/// </summary>
		Auto,
		LSB,
		USB,
		AM,
		FM,
		CW
	};
}
