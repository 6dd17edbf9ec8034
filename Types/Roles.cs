namespace Types
{
	/*!
	  * \brief The role that this site plays along its channels.
	  * 
	  * This enumeration declares just what role a site plays.
	  */
	public enum Roles
	{
		Unspecified,
		Signal,
		Voice,
		/// <summary>
		/// Both equals 3, the same bits as Signal combined with Voice.
		/// </summary>
		Both
	};
}
