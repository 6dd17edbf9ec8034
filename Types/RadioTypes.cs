namespace Types
{
	/*!
     *! The different types of radios supported for reception.
     *
     *! This enumeration delcares the available types of radios in Satellite.
     */
	public enum RadioTypes
	{
		/// <summary>
		/// Debug is zero, so an unset radio type reads as Debug.
		/// </summary>
		Debug,
		RTL2832U,
		AirSpy,
		HackRF
	};
}
