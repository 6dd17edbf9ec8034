namespace Types
{
	/*!
     * \brief An enumeration of the protocols that are supported.
     * 
     * This enumeration declares an enumeration of the supported protocols and a nothing field.
     */
	public enum Protocols
	{
		/// <summary>
		/// Nothing is zero and stands for no protocol in unset values.
		/// </summary>
		Nothing,
		APCOP25,
		EDACS48,
		EDACS96,
		LTR,
		Motorola,
		MPT1327,
		Passport,
		DMR,
		ConnectPlus,
		NOAA,
		TPS,
		OmniLink
	};
}
