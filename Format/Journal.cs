/*
 * Each Journal is one log entry that records a subject object, its category, a comment and the
 * local time of construction, and turns them into read-only text columns. The FixedLength and
 * DisplayName attributes give each property its column width and header. Each constructor fixes
 * the category, subject and format once, and nothing changes them later. The format comes from
 * Factory.Format, built from the subject's protocol and store, and ID uses it to turn numeric
 * identifiers into display text.
 */
using DevAge.Text;
using FixedLength = DevAge.Text.FixedLength;
using DevAge.Drawing;
using System;
using System.ComponentModel;

namespace Format
{
	public class Journal
	{
		/// <summary>
		/// Class shows the member name of this enum as text, so renaming a member changes the text
		/// shown in that column.
		/// </summary>
		private enum Categories {
			Application,
			Radio,
			VFO,
			System,
			Site,
			Channel,
			Group,
			User,
		};

		Categories _class;
		/// <summary>
		/// Stays null for Application entries; ID reads it only for the System, Site, Channel,
		/// Group and User cases.
		/// </summary>
		IFormat _format;
		DateTime _stamp;
		string _comment;
		object _object;

		[FixedLength.Width(96), DisplayName("Stamp"), ReadOnly(true)]
		public string Stamp
		{
			// Minutes and seconds are joined by a dot, not a colon, so a time reads as 14:05.09.
			get { return _stamp.ToString ("yyyy-MM-dd HH:mm.ss"); }
		}

		[FixedLength.Width(64), DisplayName("Class"), ReadOnly(true)]
		public string Class
		{
			get { return _class.ToString(); }
		}

		[FixedLength.Width(64), FixedLength.Alignment(ContentAlignment.MiddleRight), DisplayName("ID"), ReadOnly(true)]
		public string ID
		{
			get {
				// Each constructor sets _class together with _object, so the as-cast in each case
				// matches the type that was stored.
				switch (_class) {
				case Categories.Application:
					return "";
				case Categories.Radio:
					Types.Radio r = _object as Types.Radio;
					// A radio with an empty or null Label shows its Model instead.
					return !string.IsNullOrEmpty(r.Label) ? r.Label : r.Model;
				case Categories.VFO:
					Types.VFO v = _object as Types.VFO;
					// The fallback goes from the VFO's own label to its radio's label to its
					// radio's model, so an unlabelled VFO on an unlabelled radio shows the model.
					return !string.IsNullOrEmpty(v.Label) ? v.Label : !string.IsNullOrEmpty(v.Radio.Label) ? v.Radio.Label : v.Radio.Model;
				case Categories.System:
					Types.System y = _object as Types.System;
					return _format.System (y.ID);
				case Categories.Site:
					Types.Site s = _object as Types.Site;
					return _format.Site (s.ID);
				case Categories.Channel:
					Types.Channel c = _object as Types.Channel;
					// Channels are shown by LCN, not by an ID field like the other categories.
					return _format.LCN (c.LCN);
				case Categories.Group:
					Types.Group g = _object as Types.Group;
					return _format.Group(g.ID);
				case Categories.User:
					Types.User u = _object as Types.User;
					return _format.User(u.ID);
				}
				return "";
			}
		}

		[FixedLength.Width(512), DisplayName("Comment"), ReadOnly(true)]
		public string Comment
		{
			get { return _comment; }
			private set { _comment = value; }
		}

		public Journal(Types.System system,string comment)
		{
			// Sites, channels, groups and users reach their system through parent links, and their
			// constructors build the format the same way as this one.
			_format  = Factory.Format (system.Protocol, system.Store);
			_object  = system; 
			Comment = comment;
			_class   = Categories.System;
			_stamp   = DateTime.Now;
		}
		public Journal(Types.Site site,string comment)
		{
			Types.System system = site.System;
			_format  = Factory.Format (system.Protocol, system.Store);
			_object  = site; 
			Comment = comment;
			_class   = Categories.Site;
			_stamp   = DateTime.Now;
		}
		public Journal(Types.Channel channel,string comment)
		{
			Types.Site       site   = channel.Site;
			Types.System     system = site.System;
			_format  = Factory.Format (system.Protocol, system.Store);
			_object  = channel; 
			Comment = comment;
			_class   = Categories.Channel;
			_stamp   = DateTime.Now;
		}
		public Journal(Types.Group group,string comment)
		{
			Types.System system = group.System;
			_format  = Factory.Format (system.Protocol, system.Store);
			_object  = group; 
			Comment = comment;
			_class   = Categories.Group;
			_stamp   = DateTime.Now;
		}
		public Journal(Types.User user,string comment)
		{
			Types.System system = user.System;
			_format  = Factory.Format (system.Protocol, system.Store);
			_object  = user; 
			Comment = comment;
			_class   = Categories.User;
			_stamp   = DateTime.Now;
		}
		public Journal(Types.Radio radio,string comment)
		{
			// A radio has no system, so Protocols.Nothing is passed and only the store shapes the
			// format.
			_format  = Factory.Format (Types.Protocols.Nothing, radio.Store);
			_object  = radio; 
			Comment = comment;
			_class   = Categories.Radio;
			_stamp   = DateTime.Now;
		}
		public Journal(Types.VFO vfo,string comment)
		{
			_format  = Factory.Format (Types.Protocols.Nothing, vfo.Radio.Store);
			_object  = vfo; 
			Comment = comment;
			_class   = Categories.VFO;
			_stamp   = DateTime.Now;
		}
		public Journal(object obj,string comment)
		{
			// The object overload always passes Protocols.Nothing, even for sites, channels, groups
			// and users, whose typed constructors use the system's protocol instead. Any other
			// type, including null, becomes Application with no format, so ID returns an empty
			// string and never touches _format.
			if      (obj is Types.Radio  ) { _class = Categories.Radio   ; _format  = Factory.Format (Types.Protocols.Nothing, (obj as Types.Radio).Store); }
			else if (obj is Types.VFO    ) { _class = Categories.VFO     ; _format  = Factory.Format (Types.Protocols.Nothing, (obj as Types.VFO).Radio.Store); }
			else if (obj is Types.Site   ) { _class = Categories.Site    ; _format  = Factory.Format (Types.Protocols.Nothing, (obj as Types.Site).System.Store); }
			else if (obj is Types.Channel) { _class = Categories.Channel ; _format  = Factory.Format (Types.Protocols.Nothing, (obj as Types.Channel).Site.System.Store); }
			else if (obj is Types.Group  ) { _class = Categories.Group   ; _format  = Factory.Format (Types.Protocols.Nothing, (obj as Types.Group).System.Store); }
			else if (obj is Types.User   ) { _class = Categories.User    ; _format  = Factory.Format (Types.Protocols.Nothing, (obj as Types.User).System.Store); }
			else { _class = Categories.Application; _format = null; }
			_object = obj; 
			Comment = comment;
			_stamp   = DateTime.Now;
		}
		/// <summary>
		/// Creates an Application entry that holds only text, with no subject and no format, so ID
		/// returns an empty string.
		/// </summary>
		public Journal(string comment)
		{
			_format  = null;
			_object  = null; 
			Comment = comment;
			_class   = Categories.Application;
			_stamp   = DateTime.Now;
		}
	}
}
