namespace UI
{
	/// <summary>
	/// Splitter position plus an expanded flag for each string key.
	/// </summary>
	public class Info
	{
		/// <summary>
		/// Share of the width the label column takes when no wider split was saved.
		/// </summary>
		public const double SplitRatio = 0.5;
		private int split;
		/// <summary>
		/// Never replaced; callers edit this dictionary in place.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<string, bool> expand = new System.Collections.Generic.Dictionary<string, bool>();

		public int Split
		{
			get
			{
				return this.split;
			}
			set
			{
				this.split = value;
			}
		}

		public System.Collections.Generic.Dictionary<string,bool> Expand
		{
			get
			{
				return this.expand;
			}
		}
	}
}
