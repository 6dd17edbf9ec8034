namespace Types
{
	/*!
     * \brief Services that can be discovered.
     * 
     * This enumeration declares just what services can be discovered on a radio supported radio system.
     */
	public enum Services
	{
		/// <summary>
		/// Unknown is zero, so an unset service value reads as Unknown.
		/// </summary>
		Unknown,
		Analog,
		Encrypted,
		CVSD,
		P25P1,
		P25P2,
		P25X2,
		ProVoice,
		VSELP,
		Data,
		Talk,
		RTMSStatus,
		Private,
		General,
		Global
	};
}
