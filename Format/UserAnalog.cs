/*
 * UserAnalog wraps a Types.User held in Bind and exposes its fields as attributed properties for a
 * grid or property view. Most editable setters write to Bind and call Bind.fireChanged only when
 * the value differs, while the Annunciators setters signal on every assignment. The constructor
 * subscribes to Bind's Changed and Removed notifications, and Changes forwards them to
 * PropertyChanged and the Changed delegate. Removal notifies the Removed delegate and then
 * Dissolve detaches and clears Bind. GridUsers ties the UserAnalog type to a UI.Grid through the
 * Format.Grid base.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using DevAge.Text.FixedLength;
using DevAge.Drawing;
using ContentAlignment = DevAge.Drawing.ContentAlignment;

using Types;

namespace Format
{
    [TypeConverter(typeof(PropertySorter))]
    public class UserAnalog : User, INotifyPropertyChanged
    {
        #region Notification
        /// <summary>
        /// Public delegate fields rather than events, so assigning one replaces every earlier
        /// handler instead of adding to it; Dissolve resets both to null.
        /// </summary>
        public Action<UserAnalog, string> Changed = null;
        public Action<UserAnalog, string> Removed = null;
        #endregion

        #region Notify
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Info
        [ReadOnly(false)]
        [Category("Info")]
        [DisplayName("ID")]
        [Description("Radio address")]
        [Alignment(ContentAlignment.MiddleRight)]
        [Width(64)]
		public string ID
		{
			// The raw ID is shown through Format.User; the setter hands the text to setID with no
			// equality check here.
			get { return Format.User(Bind.ID); }
			set { setID (value); }
		}

		[Category("Info")]
		[DisplayName("Label")]
		[Description("Descriptive label")]
		[Width(128)]
        public string  Label
		{
			get { return Bind.Label; }
			set
			{
				// Comparing first means writing back an unchanged label raises no change
				// notification.
				if (Bind.Label != value)
				{
					Bind.Label = value;
					Bind.fireChanged (Module.bd<string>(2272885302u));
				}
			}
		}

		[Category("Info")]
		[DisplayName("Tag")]
		[Description("Terse scanner friendly label")]
		[Width(64)]
        public string Tag
		{
			get { return Bind.Tag; }
			set
			{
				if (Bind.Tag != value)
				{
					Bind.Tag = value;
					Bind.fireChanged(Module.be<string>(890122996u));
				}
			}
		}

		[Category("Info")]
		[DisplayName("Use")]
		[Description("Use")]
		[Width(64)]
        public string  Use
		{
			get { return Bind.Use; }
			set
			{
				if (Bind.Use != value)
				{
					Bind.Use = value;
					Bind.fireChanged(Module.bf<string>(1707204404u));
				}
			}
		}

		[Category("Info")]
		[DisplayName("Notes")]
		[Description("Free form text")]
		[Width(128)]
        [Hidden(true)]
        public string  Notes
		{
			get { return Bind.Notes; }
			set
			{
				if (Bind.Notes != value)
				{
					Bind.Notes = value;
					Bind.fireChanged(Module.bd<string>(1052515515u));
				}
			}
		}

		[Category("Info")]
		[DisplayName("Color")]
		[Description ("RGB Color Value")]
		[Width(80)]
		public Color Color
		{
			get { return Options.FromRGB (Bind.Color); }
			set
			{
				// Colors are compared and stored as ARGB ints, so setting an equal color, for
				// example one holding the same ARGB value from a different source, fires nothing;
				// the getter turns the int back through Options.FromRGB.
				int argb = value.ToArgb ();
				if (Bind.Color != argb)
				{
					Bind.Color = argb;
					Bind.fireChanged(Module.be<string>(2905944169u));
				}	
			}
		}

		[Category("Info")]
		[DisplayName("Hide")]
		[Description("Hide from history")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(48)]
        public bool Hide
		{
			get { return Bind.Hide; }
			set 
			{
				if (Bind.Hide != value)
				{
					Bind.Hide = value;
					Bind.fireChanged(Module.bd<string>(1512335297u));
				}
			}
		}
        #endregion

        #region Listen
        [Category("Listen")]
        [DisplayName("Rank")]
        [Description("Listening rank")]
        [Alignment(ContentAlignment.MiddleRight)]
        [Width(48)]
        public short Rank
        {
            get { return Bind.Rank; }
            set
            {
                // Rank is a short, so the change test is a plain numeric comparison.
                if (Bind.Rank != value)
                {
                    Bind.Rank = value;
                    Bind.fireChanged(Module.bb<string>(659529479u));
                }
            }
        }

        [Category("Listen")]
        [DisplayName("Lockout")]
        [Description("Locked from listening")]
        [Alignment(ContentAlignment.MiddleCenter)]
        [Width(48)]
        public bool Lockout
        {
            get { return Bind.Lockout; }
            set
            {
                if (Bind.Lockout != value)
                {
                    Bind.Lockout = value;
                    Bind.fireChanged(Module.bd<string>(608041912u));
                }
            }
        }
        #endregion

		#region Annuncitation
		[Category("Annunciation")]
		[DisplayName("Calls")]
		[Description("Alert on a voice or data call")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(64)]
		public Annunciators Calls
		{
			get { return Bind.Calls; }
			set
			{
				// Unlike the Info and Listen setters there is no equality test, so every
				// assignment, even of the current value, calls fireChanged.
				Bind.Calls = value;
                Bind.fireChanged(Module.be<string>(2395868590u));
			}
		}

		[Category("Annunciation")]
		[DisplayName("Denials")]
		[Description("Alert on a denial or busy")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(64)]
		public Annunciators Denials
		{
			get { return Bind.Denials; }
			set
			{
				Bind.Denials = value;
                Bind.fireChanged(Module.be<string>(586921104u));
			}
		}

		[Category("Annunciation")]
		[DisplayName("Emergencies")]
		[Description("Alert on an emergency button or call")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(64)]
		public Annunciators Emergencies
		{
			get { return Bind.Emergencies; }
			set
			{
				Bind.Emergencies = value;
                Bind.fireChanged(Module.be<string>(1642995793u));
			}
		}

		[Category("Annunciation")]
		[DisplayName("Joins")]
		[Description("Alert on a voice or data call")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(64)]
		public Annunciators Joins
		{
			get { return Bind.Joins; }
			set
			{
				Bind.Joins = value;
                Bind.fireChanged(Module.bc<string>(900548061u));
			}
		}

		[Category("Annunciation")]
		[DisplayName("Logins")]
		[Description("Alert on a login or logout")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(64)]
		public Annunciators Logins
		{
			get { return Bind.Logins; }
			set
			{
				Bind.Logins = value;
                Bind.fireChanged(Module.bc<string>(4158810892u));
			}
		}

		[Category("Annunciation")]
		[DisplayName("Messages")]
		[Description("Alert on messaging and pages")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(64)]
		public Annunciators Messages
		{
			get { return Bind.Messages; }
			set
			{
				Bind.Messages = value;
                Bind.fireChanged(Module.bc<string>(1370835687u));
			}
		}
		#endregion

		#region Stats

		[Category("Stats")]
		[DisplayName("First")]
		[Description("First Seen")]
		[Alignment(ContentAlignment.MiddleRight)]
		[Width(48)]
		[ReadOnly(true)]
		public string  First
		{
			// Format.Stamp also receives the Grid flag, so the text of First and Last can differ
			// between grid and non-grid views.
			get { return Format.Stamp(Bind.First, Grid); }
		}

		[Category("Stats")]
		[DisplayName("Last")]
		[Description("Last Seen")]
		[Alignment(ContentAlignment.MiddleRight)]
		[Width(48)]
		[ReadOnly(true)]
		public string  Last
		{
			get { return Format.Stamp(Bind.Last, Grid); }
		}

		[Category("Stats")]
		[DisplayName("Hits")]
		[Description("Number of hits")]
		[Alignment(ContentAlignment.MiddleRight)]
		[Width(64)]
		[ReadOnly(true)]
        public string  Hits
		{
			// Hits is returned as text formatted with the string from Module.bf, and it has no
			// setter.
			get { return Bind.Hits.ToString(Module.bf<string>(3907844395u)); }
		}

		[Category("Stats")]
		[DisplayName("Voice")]
		[Description("Voice traffic")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(64)]
		[ReadOnly(true)]
        public bool Voice
		{
			// Voice, Data and Secure each test one bit of Bind.Mask: 2, 512 and 4. With Mask = 6
			// Voice and Secure read true and Data reads false; with Mask = 512 only Data is true.
			get { return (Bind.Mask & 2) != 0; }
		}

		[Category("Stats")]
		[DisplayName("Data")]
		[Description("Data traffic")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(64)]
		[ReadOnly(true)]
		public bool Data
		{
			get { return (Bind.Mask & 512) != 0; }
		}

		[Category("Stats")]
		[DisplayName("Secure")]
		[Description("Secure voice traffic")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(64)]
		[ReadOnly(true)]
        public bool Secure
		{
			get { return (Bind.Mask & 4) != 0; }
		}
		#endregion

		#region Presence

		[Category("Info")]
		[DisplayName("Present")]
		[Description("Online status")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(64)]
		[ReadOnly(true)]
        public Statuses Present
		{
			// Present has no setter and reads Bind.Status directly.
			get { return Bind.Status; }
		}

		[Category("Info")]
		[DisplayName("Group")]
		[Description("Talk group currently in use.")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(128)]
		[ReadOnly(true)]
        public string Group
        {
            get
            {
                // In grid mode an active regroup takes priority, so the Group column shows the
                // Regroup text instead of the normal group.
                if (Grid == true && Bind.Regroup != null) return Regroup;
                if (Bind.Group != null)
                {
                    // An empty or null label falls back to the group ID formatted by Format.Group;
                    // no group at all gives an empty string.
                    if (!string.IsNullOrEmpty(Bind.Group.Label)) return Bind.Group.Label;
                    else return Format.Group (Bind.Group.ID);
                }
                return string.Empty;
            }
        }

		[Category("Info")]
		[DisplayName("Regroup")]
		[Description("Dispatcher assigned dynamic regroup")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(128)]
		[ReadOnly(true)]
        public string Regroup
        {
            get
            {
                // Same label-then-ID fallback as Group, applied to Bind.Regroup.
                if (Bind.Regroup != null)
                {
                    if (!string.IsNullOrEmpty(Bind.Regroup.Label)) return Bind.Regroup.Label;
                    else return Format.Group (Bind.Regroup.ID);
                }
                else return string.Empty;
            }
        }

		#endregion
		#region Implementation

		/// <summary>
		/// grid and locked are passed on unchanged to the base User constructor, which sets up
		/// Bind.
		/// </summary>
		public UserAnalog(Types.User user, bool grid = false, bool locked = false) : base(user, grid, locked)
		{
			// The handlers are attached to the Bind created by the base constructor, so they can
			// only be wired after base(user, grid, locked) has run.
			Bind.Changed += Changes;
			Bind.Removed += Removal;
		}

		public void Dissolve()
		{
			// Returning when Bind is null lets Dissolve run more than once, for example once from
			// Removal and again from the owner, without a null dereference.
			if (Bind == null) return;
			// The handlers must be detached while Bind still holds the reference, so this step has
			// to come before Bind is cleared.
			Bind.Changed -= Changes;
			Bind.Removed -= Removal;
			Changed = null;
			Removed = null;
            Bind = null;
		}

		void Removal (Types.User u, string  p)
		{
			// Removed is invoked before Dissolve because Dissolve sets Removed to null; reversing
			// the order would drop the notification.
			Removed?.Invoke(this, p);
			Dissolve();
		}

		void Changes (Types.User u, string  p)
		{
			// PropertyChanged listeners are notified before the Changed delegate, and both receive
			// the same name string p that came with Bind's notification.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(p));
			Changed?.Invoke(this, p);
		}
		#endregion
	}
	/// <summary>
	/// GridUsers adds no members of its own and only passes typeof(UserAnalog) and the UI grid to
	/// the Format.Grid constructor.
	/// </summary>
	public class GridUsers : Format.Grid
	{
		public GridUsers(UI.Grid grid) : base(typeof(UserAnalog), grid)
		{
		}
	}
}
