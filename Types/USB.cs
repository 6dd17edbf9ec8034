namespace Types
{
	/*!
     * \brief A structure to represent USB devices for the user interface.
     * 
     * This structure declares just what information is relevant for a USB device that forms mostly a descriptive list in the user interface.
     */
	public struct USB
	{
		/// <summary>
		/// All six fields are strings that default to null, so readers must handle unset entries.
		/// </summary>
		public string serial;
		public string description;
		public string path;
		public string mfg;
		public string friendly;
		public string symbolic;
	};
}
