namespace Types
{
	/*!
     *! \brief Verbs expressed by decoded protocol messages.
     *
     *! This enumeration declares the kinds of messages that decoders report.
     */
	public enum Verbs
	{
		/// <summary>
		/// Null is zero, so an unset verb reports no message.
		/// </summary>
		Null = 0,
		Protocol = 1,
		/// <summary>
		/// GrantGroup is 2 and each later verb counts up by one, so inserting a verb renumbers all
		/// that follow.
		/// </summary>
		GrantGroup,
		GrantUser,
		ContinueGroup,
		ContinueUser,
		Release,
		Adds,
		Drops,
		DropsAll,
		Joins,
		JoinSite,
		Regroups,
		Login,
		Logout,
		Peer,
		PeerControl,
		PeerAlternate,
		Control,
		Site,
		System,
		SiteControl,
		SystemControl,
		SiteSystemControl,
		Bandplan,
		Fleet,
		MessageUser,
		MessageGroup,
		Busy,
		BusyUser,
		BusyGroup,
		SiteProperty,
		SystemProperty,
		Deny,
		DenyUser,
		DenyGroup,
		Wipe,
		Tone,
		Emergency,
		EmergencyGroup,
		Monitor,
		Page,
		Cancel,
		BSI,
		BSICallsign,
		BSIAddress,
		Checking,
		Upload,
		Download,
		Checked,
		SiteAlternate,
		PeerSlotControl,
		PeerSystemControl,
		PeerSystemAlternate,
		PageAck,
		EmergencyAck,
		GrantPatch,
		ContinuePatch,
		Load,
		Calls,
		Hears,
		Conferences,
		ConferenceStarts,
		ConferenceEnds,
		Unjoins,
		Ends,
		IgnoreGroup,
		IgnoreUser,
		NegativeReply,
		Provides,
		Restores,
		Uses
	};
}
