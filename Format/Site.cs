/*
 * Wraps a Types.Site as a bindable row with formatted, attributed properties for a property grid
 * or fixed-length table. The constructor picks an IFormat for the site's system and subscribes to
 * the site's Changed and Removed actions. Those actions are relayed to this wrapper's
 * PropertyChanged, Changed and Removed. Dissolve detaches the wrapper, and most getters read
 * through Bind without a null check, so it should not be read after dissolution. Setters write to
 * the bound site and raise its change notification, and ID and Dupe also edit the system's Sites
 * dictionary keyed by site number.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using DevAge.Text;
using FixedLength = DevAge.Text.FixedLength;

namespace Format {

	public class Site {

		/// <summary>
		/// Passed to Format.Stamp, so First and Last can be formatted differently for grid display.
		/// </summary>
		private bool Grid     { get; set; }
		/// <summary>
		/// Chosen once in the constructor from the system's protocol and store, and used by every
		/// formatted getter.
		/// </summary>
		private IFormat Format { get; set; }

		public Site(Types.Site site, bool grid, bool pane) {
			Bind    = site;
			Grid      = grid;
			this.pane = pane;
			Format = Factory.Format( Bind.System.Protocol, Bind.System.Store );
			// Both subscriptions are undone in Dissolve, which must run before the wrapper is
			// dropped or the site keeps calling it.
			Bind.Changed += Changes;
			Bind.Removed += Removal;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Public delegate fields rather than events, so Dissolve can clear all subscribers by
		/// assigning null.
		/// </summary>
		public Action<Site, string> Changed;

		public Action<Site, string> Removed;

		private Types.Site bind;

		[Browsable(false)]
		public Types.Site Bind {
			get {
				return bind;
			}
			set {
				bind = value;
			}
		}

		private bool pane;

		/// <summary>
		/// Returns early when already dissolved, so repeated calls, including the one from Removal,
		/// are harmless.
		/// </summary>
		public void Dissolve() {
			if (Bind == null) {
				return;
			}
			// Unsubscribing from the captured site before clearing Bind ensures the handlers come
			// off the same instance they were added to.
			Types.Site site = Bind;
			site.Changed -= Changes;
			site.Removed -= Removal;
			Changed = null;
			Removed = null;
			Bind = null;
		}

		private void Changes(Types.Site site, string why) {
			// Copying each delegate to a local means a subscriber removed between the null check
			// and the call cannot cause a null invocation.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null) {
				handler(this, new PropertyChangedEventArgs(why));
			}
			Action<Site, string> changed = Changed;
			if (changed != null) {
				changed(this, why);
			}
		}

		/// <summary>
		/// Raises this wrapper's Removed first, because Dissolve sets Removed to null and a later
		/// call would reach no one.
		/// </summary>
		private void Removal(Types.Site site, string reason) {
			if (Removed != null) {
				Removed(this, reason);
			}
			Dissolve();
		}

		[Category("Info")]
		[DisplayName("Zone")]
		[ReadOnly(true)]
		[Description("Zone")]
		[FixedLength.Width(60)]
		[FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public string Zone {
			get {
				return Format.System( Bind.System.ID );
			}
		}

		/// <summary>The mandatory textual unique id</summary>
		[Category("Info")]
		[DisplayName("ID")]
		[ReadOnly(false)]
		[Description("Site number")]
		[FixedLength.Width(60)]
		[FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public string ID {
			get {
				if (Bind == null) {
					return string.Empty;
				}
				return Format.Site( Bind.ID );
			}
			set {
				ushort id;
				// Text that does not parse as a site number is ignored silently, leaving the ID
				// unchanged.
				if (!Format.Site( value, out id )) {
					return;
				}
				if (id == Bind.ID) {
					return;
				}
				// If another site already owns the number, the wrapper signals a change with that
				// site, calls Bind.Remove and rebinds to the existing site instead of creating a
				// clash.
				if (Bind.System.Sites.Keys.Contains( id )) {
					Types.Site site = Bind.System.Sites[ id ];
					Bind.Changed( site, Module.be<string>( 2547469536u ) );
					Bind.Remove( Module.bc<string>( 619445488u ) );
					Bind = site;
					return;
				}
				Types.Site removed;
				// The old key is removed only when the dictionary entry is this very site, so a
				// duplicate never evicts the site that owns the number.
				if (Bind.System.Sites.TryGetValue( Bind.ID, out removed ) && removed == Bind) {
					Bind.System.Sites.TryRemove( Bind.ID, out removed );
				}
				Bind.ID = id;
				// TryAdd does not overwrite an existing entry for the new number.
				Bind.System.Sites.TryAdd( Bind.ID, Bind );
				Bind.fireChanged( Module.bd<string>( 246324558u ) );
			}
		}

		/// <summary>Site label or description</summary>
		[Category("Info")]
		[DisplayName("Label")]
		[Description("Descriptive label")]
		[FixedLength.Width(128)]
		public string Label {
			get {
				if (Bind == null) {
					return string.Empty;
				}
				return Bind.Label;
			}
			set {
				if (Bind.Label != value) {
					Bind.Label = value;
					Bind.fireChanged( Module.bd<string>( 2272885302u ) );
				}
			}
		}

		/// <summary>Additional site information</summary>
		[Category("Info")]
		[DisplayName("Notes")]
		[Description("Free form text")]
		[FixedLength.Hidden(true)]
		[FixedLength.Width(32)]
		public string Notes {
			get {
				if (Bind == null) {
					return string.Empty;
				}
				return Bind.Notes;
			}
			set {
				if (Bind.Notes != value) {
					Bind.Notes = value;
					// Invokes the site's Changed action directly, and skips notification when
					// nothing is subscribed.
					Action<Types.Site, string> changed = Bind.Changed;
					if (changed == null) {
						return;
					}
					changed( Bind, Module.be<string>( 1202410232u ) );
				}
			}
		}

		/// <summary>P-25 Access Code</summary>
		[Category("Info")]
		[DisplayName("Access")]
		[ReadOnly(true)]
		[Description("Access code")]
		[FixedLength.Width(64)]
		[FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public string Access {
			get {
				return Format.Access( Bind.Access );
			}
		}

		/// <summary>Control TalkGroup LCN</summary>
		[Category("Info")]
		[DisplayName("Control")]
		[ReadOnly(true)]
		[Description("Control channel")]
		[FixedLength.Width(64)]
		[FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public string Control {
			get {
				Types.Site receiver = Bind;
				Types.Channel channel;
				// Returns an empty string when there is no bound site or no control channel, so no
				// LCN is formatted.
				if (receiver == null) {
					channel = null;
				} else {
					channel = receiver.Control;
				}
				if (channel == null) {
					return string.Empty;
				}
				return Format.LCN( Bind.Control.LCN );
			}
		}

		/// <summary>Site annunciation and to colorize the site</summary>
		[Category("Info")]
		[DisplayName("Color")]
		[ReadOnly(true)]
		[Description("RGB Color Value")]
		[FixedLength.Hidden(true)]
		[FixedLength.Width(32)]
		[FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public Color Color {
			get {
				// Stored as an ARGB integer on the site and converted back here, while the setter
				// stores value.ToArgb().
				return Options.FromRGB( Bind.Color );
			}
			set {
				Bind.Color = value.ToArgb();
				Bind.fireChanged( Module.be<string>( 2905944169u ) );
			}
		}

		/// <summary>Message annunciation on emergency or call alert</summary>
		[Category("Info")]
		[DisplayName("Emergencies")]
		[Description("Annunciate emergency button or call")]
		[FixedLength.Width(64)]
		[FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public Types.Annunciators Emergencies {
			get {
				return Bind.Emergencies;
			}
			set {
				Bind.Emergencies = value;
				Bind.fireChanged( Module.bd<string>( 4044356775u ) );
			}
		}

		/// <summary>Message annunciation for login and logout events</summary>
		[Category("Info")]
		[DisplayName("Logins")]
		[Description("Annunciate login or logout")]
		[FixedLength.Width(64)]
		[FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public Types.Annunciators Logins {
			get {
				return Bind.Logins;
			}
			set {
				Bind.Logins = value;
				Bind.fireChanged( Module.bd<string>( 3484729434u ) );
			}
		}

		/// <summary>Channel playout filtering tag</summary>
		[Category("Info")]
		[DisplayName("Tag")]
		[Description("Site level filtering at voice VFO")]
		[FixedLength.Width(64)]
		public string Tag {
			get {
				return Bind.Tag;
			}
			set {
				Bind.Tag = value;
				Bind.fireChanged( Module.bb<string>( 2889846143u ) );
			}
		}

		/// <summary>First seen timestamp</summary>
		[Category("Stats")]
		[DisplayName("First")]
		[Description("First Seen")]
		[FixedLength.Width(48)]
		[FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public string First {
			get {
				return Format.Stamp( Bind.First, Grid );
			}
		}

		/// <summary>Last seen timestamp</summary>
		[Category("Stats")]
		[DisplayName("Last")]
		[Description("Last Seen")]
		[FixedLength.Width(48)]
		[FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public string Last {
			get {
				return Format.Stamp( Bind.Last, Grid );
			}
		}

		/// <summary>Number of hits for site hit &gt; 0</summary>
		[Category("Stats")]
		[DisplayName("Hits")]
		[ReadOnly(true)]
		[Description("Number of hits")]
		[FixedLength.Width(64)]
		[FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public string Hits {
			get {
				return Bind.Hits.ToString(Module.bc<string>( 4154030039u ));
			}
		}

		/// <summary>Optional band count for analog site</summary>
		[Category("Stats")]
		[DisplayName("Bands")]
		[ReadOnly(true)]
		[Description("Number of band pans")]
		[FixedLength.Width(64)]
		[FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public string Bands {
			get {
				return Bind.Bandplans.Count.ToString(Module.be<string>( 3300342333u ));
			}
		}

		/// <summary>Optional channel count for analog site</summary>
		[Category("Stats")]
		[DisplayName("Channels")]
		[ReadOnly(true)]
		[Description("Number of channels")]
		[FixedLength.Width(64)]
		[FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public string Channels {
			get {
				return Bind.Channels.Keys.Count.ToString(Module.bb<string>( 2554848442u ));
			}
		}

		/// <summary>Optional peer count for analog site</summary>
		[Category("Stats")]
		[DisplayName("Peers")]
		[ReadOnly(true)]
		[Description("Number of peer sites")]
		[FixedLength.Width(64)]
		[FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public long Peers {
			get {
				return Bind.Peers.Count;
			}
		}

		/// <summary>Toggle for duplicates</summary>
		[Category("Stats")]
		[DisplayName("Dupe")]
		[ReadOnly(true)]
		[Description("Duplicate site number (another site exists with same number)")]
		[FixedLength.Width(32)]
		[FixedLength.Alignment(DevAge.Drawing.ContentAlignment.MiddleRight)]
		public bool Dupe {
			// True when no dictionary entry exists under this site's number or the entry is a
			// different site, meaning this site is not the registered owner.
			get {
				Types.Site value;
				if (!Bind.System.Sites.TryGetValue( Bind.ID, out value )) {
					return true;
				}
				return value != Bind;
			}
			set {
				Types.Site site;
				// With no entry under the number, the site is registered as owner whatever value
				// was requested.
				if (!Bind.System.Sites.TryGetValue( Bind.ID, out site )) {
					Bind.System.Sites[ Bind.ID ] = Bind;
					Bind.fireChanged( Module.bd<string>( 94055523u ) );
					return;
				}
				// The XOR is true when the state already matches the request: value true with
				// another owner, or value false with this site as owner. Either way nothing
				// changes.
				if (value ^ (site == Bind)) {
					return;
				}
				Types.Site removed;
				// Marking as duplicate drops this site from the dictionary, leaving the number
				// without an owner.
				if (value) {
					Bind.System.Sites.TryRemove( Bind.ID, out removed );
					Bind.fireChanged( Module.bb<string>( 1081862210u ) );
					return;
				}
				// Clearing the flag evicts the current owner, notifies it, then registers this
				// site under the number.
				site.System.Sites.TryRemove( site.ID, out removed );
				site.fireChanged( Module.bb<string>( 1081862210u ) );
				Bind.System.Sites[ Bind.ID ] = Bind;
				Bind.fireChanged( Module.bd<string>( 94055523u ) );
			}
		}

		/// <summary>
		/// fore and back color admins for the DataGridView layout color
		/// </summary>
		/// <param name="column">Name of the data column</param>
		/// <param name="fore">DataGridView Forecolor</param>
		/// <param name="back">DataGridView Backcolor</param>
		/// <returns>Always true</returns>
		public bool GetColors(string column, out int fore, out int back) {
			// Fore defaults to the site's own color. For example, if the site color equals the
			// theme's DataBack, text would be invisible, so the theme's DataFore is used instead.
			// The column argument is not consulted.
			back = Bind.System.Store.Theme.DataBack;
			fore = Bind.Color;
			if (fore == back) {
				fore = Bind.System.Store.Theme.DataFore;
			}
			return true;
		}

		/// <summary>
		/// Maps a column name to a site comparison for sorting. The first test accepts two names
		/// for the default comparison, and any unmatched column also falls back to
		/// Types.Site.Compare.
		/// </summary>
		public static Comparison<Types.Site> Choose(string column) {
			if (column == Module.bc<string>( 3462798869u ) || column == Module.bc<string>( 619445488u )) {
				return Types.Site.Compare;
			}
			if (column == Module.bf<string>( 4214011887u )) {
				return Types.Site.CompareColor;
			}
			if (column == Module.bd<string>( 455772877u )) {
				return Types.Site.CompareChannels;
			}
			if (column == Module.bf<string>( 2638477446u )) {
				return Types.Site.CompareLabel;
			}
			if (column == Module.bd<string>( 3358037364u )) {
				return Types.Site.CompareFirst;
			}
			if (column == Module.be<string>( 1481130981u )) {
				return Types.Site.CompareLast;
			}
			if (column == Module.bb<string>( 852527724u )) {
				return Types.Site.CompareHits;
			}
			return Types.Site.Compare;
		}
	}
}
