namespace Types
{
	/*!
     *! \brief The origin of information in sites, systems and addresses.
     *
     *! This enumeration declares whether information was obtained locally, from RRSOAP or by import.
     */
	public enum Origins
	{
		/// <summary>
		/// Local is explicitly zero, so unset origin fields read as Local.
		/// </summary>
		Local = 0,
		RRSOAP,
		Import,
	};
}
