/*
 * Wraps one Types.History record as a read-only grid row. The constructors resolve the record's
 * system from a site or an address and pick a formatter once, from that system's protocol and
 * store. Each column checks Blank first, then formats the record's numbers or looks names up in
 * the system's Users, Groups, Channels and SitesByLogID dictionaries. ToGroup decides whether the
 * target is a group or a user, and the target ID, target lookup and GetColors all follow that
 * choice.
 */
using System;
using System.ComponentModel;

namespace Format
{
	using DevAge.Drawing;
	using DevAge.Text.FixedLength;

	/// <summary>
	/// Row of the history grids: one history record, its site, channel and parties looked up in
	/// the system it belongs to and shown through that system's format. A record with no stamp
	/// (the placeholder of a row still loading) shows empty.
	/// </summary>
	public class History
	{
		public Action<History, string> Changed;

		[Browsable(false)]
		public Types.History Bind { get; private set; }

		/// <summary>
		/// Use counter of the list that caches the row.
		/// </summary>
		[Browsable(false)]
		public long LRU { get; set; }

		Types.System System { get; set; }

		Types.Site Home { get; set; }

		IFormat Format { get; set; }

		/// <summary>
		/// Most columns test this first. ToSource and ToTarget test it too, so the party columns
		/// are also empty on such rows.
		/// </summary>
		bool Blank { get { return Bind.Stamp == DateTime.MinValue; } }

		// ----------------------------------------------------

		[ReadOnly(true)]
		[DisplayName(@"Stamp")]
		[Width(128)]
		public string Stamp { get { return Blank ? string.Empty : Format.Stamp(Bind.Stamp, true); } }

		[ReadOnly(true)]
		[DisplayName(@"LCN")]
		[Alignment(ContentAlignment.MiddleRight)]
		[Width(48)]
		public string Channel { get { return Blank ? string.Empty : Format.LCN(Bind.LCN); } }

		[ReadOnly(true)]
		[DisplayName(@"Label")]
		[Width(96)]
		public string Label { get { return Blank ? string.Empty : ToChannel()?.Label ?? string.Empty; } }

		/// <summary>
		/// A source of 0 shows empty text, not a formatted zero ID.
		/// </summary>
		[ReadOnly(true)]
		[DisplayName(@"Source")]
		[Alignment(ContentAlignment.MiddleRight)]
		[Width(64)]
		public string SourceID { get { return Blank || Bind.Source == 0 ? string.Empty : Format.User(Bind.Source); } }

		[ReadOnly(true)]
		[DisplayName(@"Source Label")]
		[Width(128)]
		public string SourceLabel { get { return ToSource()?.Label ?? string.Empty; } }

		[ReadOnly(true)]
		[DisplayName(@"Source Tag")]
		[Width(128)]
		public string SourceTag { get { return ToSource()?.Tag ?? string.Empty; } }

		[ReadOnly(true)]
		[DisplayName(@"Action")]
		[Width(96)]
		public string Action { get { return Blank ? string.Empty : Bind.Verb.ToString(); } }

		[ReadOnly(true)]
		[DisplayName(@"Target")]
		[Alignment(ContentAlignment.MiddleRight)]
		[Width(64)]
		public string TargetID {
			get {
				if (Blank || Bind.Target == 0)
					return string.Empty;

				// For example, a GrantGroup record with Target 100 goes through Format.Group,
				// while a verb outside ToGroup's list goes through Format.User.
				return ToGroup() ? Format.Group(Bind.Target) : Format.User(Bind.Target);
			}
		}

		[ReadOnly(true)]
		[DisplayName(@"Target Label")]
		[Width(128)]
		public string TargetLabel { get { return ToTarget()?.Label ?? string.Empty; } }

		[ReadOnly(true)]
		[DisplayName(@"Target Tag")]
		[Width(128)]
		public string TargetTag { get { return ToTarget()?.Tag ?? string.Empty; } }

		[ReadOnly(true)]
		[DisplayName(@"Service")]
		[Width(64)]
		public string Service { get { return Blank ? string.Empty : Format.Type(Bind); } }

		[ReadOnly(true)]
		[DisplayName(@"Site")]
		[Alignment(ContentAlignment.MiddleRight)]
		[Width(48)]
		public string Site {
			get {
				// The Blank check has to come before ToSite, because ToSite returns Home
				// regardless of the record, and that would put the home site on a placeholder row.
				Types.Site site = Blank ? null : ToSite();

				return site == null ? string.Empty : Format.Site(site.ID);
			}
		}

		// ----------------------------------------------------

		public History(Types.History history, Types.Site site) : this(history, site.System)
		{
			// Setting Home makes ToSite return this site for every record, whatever the record's
			// SoC holds.
			Home = site;
		}

		public History(Types.History history, Types.Address address) : this(history, address.System) { }

		History(Types.History history, Types.System system)
		{
			Bind = history;
			System = system;
			// The formatter is fixed for the row's lifetime, so every column uses the same
			// system's format.
			Format = Factory.Format(system.Protocol, system.Store);
		}

		// ----------------------------------------------------

		/// <summary>
		/// Verbs whose target is a group; every other target is a user.
		/// </summary>
		bool ToGroup()
		{
			// ToTarget and TargetID both depend on this list, so adding a verb here changes the ID
			// format and the dictionary searched.
			switch (Bind.Verb) {
				case Types.Verbs.GrantGroup:
				case Types.Verbs.ContinueGroup:
				case Types.Verbs.GrantPatch:
				case Types.Verbs.ContinuePatch:
				case Types.Verbs.Adds:
				case Types.Verbs.Drops:
				case Types.Verbs.DropsAll:
				case Types.Verbs.Joins:
				case Types.Verbs.Regroups:
				case Types.Verbs.MessageGroup:
				case Types.Verbs.BusyGroup:
				case Types.Verbs.DenyGroup:
				case Types.Verbs.EmergencyGroup:
					return true;
			}

			return false;
		}

		Types.Address ToSource()
		{
			// An ID missing from Users gives null, which the label and tag columns turn into empty
			// text.
			if (Blank || !System.Users.TryGetValue(Bind.Source, out Types.User user))
				return null;

			return user;
		}

		Types.Address ToTarget()
		{
			if (Blank)
				return null;

			if (ToGroup())
				return System.Groups.TryGetValue(Bind.Target, out Types.Group group) ? group : null;

			return System.Users.TryGetValue(Bind.Target, out Types.User user) ? user : null;
		}

		/// <summary>
		/// SoC holds the log ID of the record's channel or site.
		/// </summary>
		Types.Channel ToChannel()
		{
			// SoC is first tried as a channel key in the system. If that fails, the record's site
			// is found and its channels are searched by LCN.
			if (System.Channels.TryGetValue(Bind.SoC, out Types.Channel channel))
				return channel;

			Types.Site site = ToSite();

			if (site != null && site.Channels.TryGetValue(Bind.LCN, out channel))
				return channel;

			return null;
		}

		Types.Site ToSite()
		{
			// A row built from a site never consults SoC.
			if (Home != null)
				return Home;

			// SoC is tried as a site log ID, and then as a channel whose owning site is used. If
			// neither matches, the result is null and the Site column is empty.
			if (System.SitesByLogID.TryGetValue(Bind.SoC, out Types.Site site))
				return site;

			return System.Channels.TryGetValue(Bind.SoC, out Types.Channel channel) ? channel.Site : null;
		}

		// ---------------------------------------------------

		/// <summary>
		/// The source and target columns take their party's colour as text colour; every other
		/// column keeps the theme colour.
		/// </summary>
		public bool GetColors(string column, out int fore, out int back)
		{
			Types.Address party = null;

			// Back always stays the theme colour. Only fore can be replaced below.
			fore = System.Store.Theme.DataFore;
			back = System.Store.Theme.DataBack;

			if (column == nameof(SourceID) || column == nameof(SourceLabel) || column == nameof(SourceTag))
				party = ToSource();
			else
			if (column == nameof(TargetID) || column == nameof(TargetLabel) || column == nameof(TargetTag))
				party = ToTarget();

			// An unresolved party leaves the theme's text colour in place.
			if (party != null)
				fore = party.Color;

			// Colours are always supplied, so the result is always true.
			return true;
		}
	}
}
