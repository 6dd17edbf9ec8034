namespace Types
{
	/*!
     *! \brief The pattern used to warn the user.
     *
     *! This enumeration declares the available alert patterns.
     */
	public enum Annunciators
	{
		/// <summary>
		/// The Description text is shown to the user; Nothing is zero and so the default.
		/// </summary>
		[global::System.ComponentModel.Description("Nothing")] Nothing,
		[global::System.ComponentModel.Description("Blink")] Blink,
		[global::System.ComponentModel.Description("Gong")] Gong,
		[global::System.ComponentModel.Description("Ring")] Ring,
		[global::System.ComponentModel.Description("Whoop")] Whoop,
		[global::System.ComponentModel.Browsable(false)] None = Nothing
	};
}
