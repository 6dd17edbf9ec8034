/*
 * Base for peer grid rows. It holds the bound Types.Peer and a formatter chosen from the peer
 * site's system protocol and store. The constructor is protected, so only derived rows create it.
 * Choose maps a column's display name to a Types.Peer comparison.
 */
using System;
using System.ComponentModel;

namespace Format
{
	using Types;

	// ----------------------------------------------------

	public class Peer
	{
		[Browsable(false)]
		public Types.Peer Bind { get; protected set; }

		protected IFormat Format { get; set; }

		// ---------------------------------------------------

		protected Peer(Types.Peer bind)
		{
			Format = Factory.Format(bind.Site.System.Protocol, bind.Site.System.Store);
			Bind = bind;
		}

		public static Comparison<Types.Peer> Choose(string column)
		{
			// Names are matched exactly and are case-sensitive.
			switch (column)
			{
				// Any name not listed, including null or empty, sorts by active state.
				default: /* Active */ return Types.Peer.CompareActive;

				// The "Color" column sorts with CompareControl.
				case @"Color": return Types.Peer.CompareControl;

				case @"Label":     return Types.Peer.CompareLabel;

				case @"Local Hex":    return Types.Peer.CompareLocalSite;
				case @"Local Label":  return Types.Peer.CompareLocalLabel;
				case @"Default":      return Types.Peer.CompareSite;
				case @"Last":         return Types.Peer.CompareLast;
			}
		}
	}
}
