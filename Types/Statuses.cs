namespace Types
{
	/*!
	 * \brief The status of an current tune.
	 * 
	 * This enumeration declares just what status a system or site has.
	 */
	public enum Statuses
	{
		/// <summary>
		/// Offline is zero, so a status left unset reads as Offline.
		/// </summary>
		Offline,
		Online,
		Where,
		Kicked,
		Wiped,
		Revoked,
		Restored,
		Inhibit,
		Uninhibit,
		Roam
	};
}
