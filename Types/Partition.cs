namespace Types
{
	/*!
     * \brief The partition index serves as a primary key for all loaded tables.
     * 
     * This enumeration declares primary keys for all loaded tables.
     */
	public enum Partition
	{
		/// <summary>
		/// Members number from zero by position; reordering renumbers each table key.
		/// </summary>
		Joins,
		Group,
		User,
		Data,
		Secure,
		Denials,
		Pages,
		Patches
	};
}
