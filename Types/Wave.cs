namespace Types
{
	/*!
	 * \brief Provides a simple representation of a wave.
	 * 
	 * This class provides a simple representation of a wave.
	 */
	public struct Wave
	{
		/// <summary>
		/// As a struct, a Wave is copied on assignment, so setting Port on a copy leaves the
		/// original unchanged.
		/// </summary>
		string port;
		Types.Channels channel;
		int rate;
		/// <summary>
		/// Bits is a byte and holds 0 to 255. A default Wave has a null port, Mono channel and zero
		/// rate.
		/// </summary>
		byte bits;

		/*!
		 * \brief A representation of the PORT.
		 * 
		 * This attribute  allows setting or getting the PORT.
		 */
		public string Port
		{
			get { return this.port; }
			set { this.port = value; }
		}

		/*!
		 * \brief A representation of the CHANNEL.
		 * 
		 * This attribute  allows setting or getting the CHANNEL.
		 */
		public Types.Channels Channel
		{
			get { return this.channel; }
			set { this.channel = value; }
		}

		/*!
		 * \brief A representation of the RATE.
		 * 
		 * This attribute  allows setting or getting the RATE.
		 */
		public int Rate
		{
			get { return this.rate; }
			set { this.rate = value; }
		}

		/*!
		 * \brief A representation of the BITS.
		 * 
		 * This attribute  allows setting or getting the BITS.
		 */
		public byte Bits
		{
			get { return this.bits; }
			set { this.bits = value; }
		}
	}
}
