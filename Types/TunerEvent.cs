namespace Types
{
	/*!
    * \brief A structure to represent an event raised by a tuner.
    * 
    * This structure declares the action, value and status of an event together with the VFO and radio it concerns.
    */
	public struct TunerEvent
	{
		/// <summary>
		/// A default event has action Null, value zero and a null status.
		/// </summary>
		public Actions Action;
		public double Value;
		public string Status;
		public VFO VFO;
		public Radio Radio;
	};
}
