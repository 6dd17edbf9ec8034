namespace Types
{
	/*!
     *! \brief Actions that a tuner reports.
     *
     *  This enumeration declares the kinds of actions carried by a tuner event.
     */
	public enum Actions
	{
		/// <summary>
		/// Null is zero, so a default TunerEvent carries this action.
		/// </summary>
		Null,
		Squelch,
		Frequency,
		Error,
		Property,
		Ready,
		Close,
		RSSI,
		Window,
		Status,
		Center,
		Drift,
		Rate,
	};
}
