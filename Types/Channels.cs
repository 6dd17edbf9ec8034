namespace Types
{
	/*!
	 * \brief The audio channel.
	 * 
	 * This enumeration declares that audio is either MONO, LEFT or RIGHT.
	 */
	public enum Channels
	{
		/// <summary>
		/// Mono is zero, so a default Wave uses mono audio.
		/// </summary>
		Mono,
		Left,
		Right,
	};
}
