/*
 * Wraps a Types.User record as a grid and property-sheet row, showing its fields as attributed
 * properties that read and write straight through to the wrapped record, held in Bind. The
 * constructor subscribes to the record's Changed and Removed callbacks. OnBindChanged turns each
 * record change into a PropertyChanged event plus this row's own Changed callback. When the record
 * reports removal, OnBindRemoved passes it on through Removed and then Dissolve detaches both
 * handlers and drops the record. GridUsersMixed hands this row type to the base Grid.
 */
using System.Collections.Generic;
using System.Security.Permissions;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Types;
using SourceGrid;
using DevAge;
using DevAge.Text.FixedLength;
using System;
using ContentAlignment = DevAge.Drawing.ContentAlignment;

namespace Format
{
	[TypeConverter(typeof(PropertySorter))]
	public class UserMixed : User, INotifyPropertyChanged
	{
		/// <summary>
		/// Public delegate fields, not events, so any holder can replace or invoke them; each
		/// receives this row and the property name the record reported, and Dissolve clears both.
		/// </summary>
		public Action<UserMixed, string> Changed;

		public Action<UserMixed, string> Removed;

		public event PropertyChangedEventHandler PropertyChanged;

		[ReadOnly(false)]
		[Width(64)]
		[Alignment(ContentAlignment.MiddleRight)]
		[Category("Info")]
		[DisplayName("ID")]
		[Description("Radio address")]
		public string ID
		{
			get
			{
				// The setter goes through setID rather than assigning Bind.ID, so ID formatting
				// and change reporting are handled there.
				return base.Format.User(Bind.ID);
			}
			set
			{
				setID(value);
			}
		}

		[Width(128)]
		[Category("Info")]
		[DisplayName("Label")]
		[Description("Descriptive label")]
		public string Label
		{
			get
			{
				return Bind.Label;
			}
			set
			{
				// Each setter writes and calls fireChanged only when the value differs, so
				// assigning the current value raises nothing.
				if (Bind.Label != value)
				{
					Bind.Label = value;
					Bind.fireChanged("Label");
				}
			}
		}

		[Width(64)]
		[Category("Info")]
		[DisplayName("Tag")]
		[Description("Terse scanner friendly label")]
		public string Tag
		{
			get
			{
				return Bind.Tag;
			}
			set
			{
				if (Bind.Tag != value)
				{
					Bind.Tag = value;
					Bind.fireChanged("Tag");
				}
			}
		}

		[Width(64)]
		[Category("Info")]
		[DisplayName("Use")]
		[Description("Use")]
		public string Use
		{
			get
			{
				return Bind.Use;
			}
			set
			{
				if (Bind.Use != value)
				{
					Bind.Use = value;
					Bind.fireChanged("Use");
				}
			}
		}

		[Hidden(true)]
		[Width(128)]
		[Category("Info")]
		[DisplayName("Notes")]
		[Description("Free form text")]
		public string Notes
		{
			get
			{
				return Bind.Notes;
			}
			set
			{
				if (Bind.Notes != value)
				{
					Bind.Notes = value;
					Bind.fireChanged("Notes");
				}
			}
		}

		[Width(80)]
		[Category("Info")]
		[DisplayName("Color")]
		[Description("RGB Color Value")]
		public global::System.Drawing.Color Color
		{
			get
			{
				return Options.FromRGB(Bind.Color);
			}
			set
			{
				// The record keeps colors as an int from ToArgb, so equal colors compare equal as
				// integers; for example Color.Red gives -65536, and setting Red again when -65536
				// is stored fires nothing.
				int num = value.ToArgb();
				if (Bind.Color != num)
				{
					Bind.Color = num;
					Bind.fireChanged("Color");
				}
			}
		}

		[Width(48)]
		[Category("Info")]
		[DisplayName("Hide")]
		[Description("Hide from history")]
		[Alignment(ContentAlignment.MiddleCenter)]
		public bool Hide
		{
			get
			{
				return Bind.Hide;
			}
			set
			{
				if (Bind.Hide != value)
				{
					Bind.Hide = value;
					Bind.fireChanged("Rank");
				}
			}
		}

		[Width(48)]
		[Category("Listen")]
		[DisplayName("Rank")]
		[Description("Listening rank")]
		[Alignment(ContentAlignment.MiddleRight)]
		public short Rank
		{
			get
			{
				return Bind.Rank;
			}
			set
			{
				if (Bind.Rank != value)
				{
					Bind.Rank = value;
					Bind.fireChanged("Rank");
				}
			}
		}

		[Width(48)]
		[Category("Listen")]
		[DisplayName("Lockout")]
		[Description("Locked from listening")]
		[Alignment(ContentAlignment.MiddleCenter)]
		public bool Lockout
		{
			get
			{
				return Bind.Lockout;
			}
			set
			{
				if (Bind.Lockout != value)
				{
					Bind.Lockout = value;
					Bind.fireChanged("Lockout");
				}
			}
		}

		[Width(64)]
		[Category("Annunciation")]
		[DisplayName("Calls")]
		[Description("Alert on a voice or data call")]
		[Alignment(ContentAlignment.MiddleCenter)]
		public Annunciators Calls
		{
			get
			{
				return Bind.Calls;
			}
			set
			{
				// Unlike the text and flag setters, the annunciator setters do not compare first,
				// so every assignment, even of the same value, calls fireChanged.
				Bind.Calls = value;
				Bind.fireChanged("Calls");
			}
		}

		[Width(64)]
		[Category("Annunciation")]
		[DisplayName("Joins")]
		[Description("Alert on a voice or data call")]
		[Alignment(ContentAlignment.MiddleCenter)]
		public Annunciators Joins
		{
			get
			{
				return Bind.Joins;
			}
			set
			{
				Bind.Joins = value;
				Bind.fireChanged("Joins");
			}
		}

		[Width(64)]
		[Category("Annunciation")]
		[DisplayName("Denials")]
		[Description("Alert on a denial or busy")]
		[Alignment(ContentAlignment.MiddleCenter)]
		public Annunciators Denials
		{
			get
			{
				return Bind.Denials;
			}
			set
			{
				Bind.Denials = value;
				Bind.fireChanged("Denials");
			}
		}

		[Width(64)]
		[Category("Annunciation")]
		[DisplayName("Emergencies")]
		[Description("Alert on an emergency button or call")]
		[Alignment(ContentAlignment.MiddleCenter)]
		public Annunciators Emergencies
		{
			get
			{
				return Bind.Emergencies;
			}
			set
			{
				Bind.Emergencies = value;
				Bind.fireChanged("Emergencies");
			}
		}

		[Width(64)]
		[Category("Annunciation")]
		[DisplayName("Logins")]
		[Description("Alert on a login or logout")]
		[Alignment(ContentAlignment.MiddleCenter)]
		public Annunciators Logins
		{
			get
			{
				return Bind.Logins;
			}
			set
			{
				Bind.Logins = value;
				Bind.fireChanged("Logins");
			}
		}

		[Width(64)]
		[Category("Annunciation")]
		[DisplayName("Messages")]
		[Description("Alert on messaging and pages")]
		[Alignment(ContentAlignment.MiddleCenter)]
		public Annunciators Messages
		{
			get
			{
				return Bind.Messages;
			}
			set
			{
				Bind.Messages = value;
				Bind.fireChanged("Messages");
			}
		}

		[Width(48)]
		[ReadOnly(true)]
		[Category("Stats")]
		[DisplayName("First")]
		[Alignment(ContentAlignment.MiddleRight)]
		[Description("First Seen")]
		public string First => base.Format.Stamp(Bind.First, base.Grid);

		[Width(48)]
		[ReadOnly(true)]
		[Category("Stats")]
		[DisplayName("Last")]
		[Alignment(ContentAlignment.MiddleRight)]
		[Description("Last Seen")]
		public string Last => base.Format.Stamp(Bind.Last, base.Grid);

		[Width(64)]
		[ReadOnly(true)]
		[Category("Stats")]
		[DisplayName("Hits")]
		[Alignment(ContentAlignment.MiddleRight)]
		[Description("Number of hits")]
		public string Hits => Bind.Hits.ToString("N0");

		[Width(64)]
		[ReadOnly(true)]
		[Category("Stats")]
		[DisplayName("Analog")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Description("Analog voice")]
		public bool Analog => (Bind.Mask & 2) != 0;

		[Width(64)]
		[ReadOnly(true)]
		[Category("Stats")]
		[DisplayName("Data")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Description("Data traffic")]
		public bool Data => (Bind.Mask & 512) != 0;

		[Width(64)]
		[ReadOnly(true)]
		[Category("Stats")]
		[DisplayName("Digital")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Description("Digital voice")]
		public bool Digital => (Bind.Mask & 0x90) != 0;

		[Width(64)]
		[ReadOnly(true)]
		[Category("Stats")]
		[DisplayName("Secure")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Description("Secure voice")]
		public bool Secure => (Bind.Mask & 4) != 0;

		[Width(128)]
		[ReadOnly(true)]
		[Category("Info")]
		[DisplayName("Group")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Description("Talk group currently in use.")]
		public string Group
		{
			get
			{
				// In grid mode an active regroup takes the place of the normal talk group, so a
				// record with Group labelled A and an unlabelled Regroup shows the regroup's
				// formatted ID; outside grid mode it shows A. With no Group and no regroup the
				// result is empty.
				if (base.Grid && Bind.Regroup != null)
				{
					return Regroup;
				}
				if (Bind.Group != null)
				{
					if (!string.IsNullOrEmpty(Bind.Group.Label))
					{
						return Bind.Group.Label;
					}
					return base.Format.Group(Bind.Group.ID);
				}
				return string.Empty;
			}
		}

		[Width(128)]
		[ReadOnly(true)]
		[Category("Info")]
		[DisplayName("Regroup")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Description("Dispatcher assigned dynamic regroup")]
		public string Regroup
		{
			get
			{
				if (Bind.Regroup != null)
				{
					// An empty or null label falls back to the formatted ID, the same fallback
					// Group uses.
					if (string.IsNullOrEmpty(Bind.Regroup.Label))
					{
						return base.Format.Group(Bind.Regroup.ID);
					}
					return Bind.Regroup.Label;
				}
				return string.Empty;
			}
		}

		[Width(64)]
		[ReadOnly(true)]
		[Category("Info")]
		[DisplayName("Present")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Description("Online status")]
		public Types.Statuses Present => Bind.Status;

		public UserMixed(Types.User user, bool grid = false, bool locked = false)
			: base(user, grid, locked)
		{
			// Delegate.Combine appends to the record's callbacks, so handlers already attached by
			// other code stay in place.
			Bind.Changed = (Action<Types.User, string>)Delegate.Combine(Bind.Changed, new Action<Types.User, string>(OnBindChanged));
			Bind.Removed = (Action<Types.User, string>)Delegate.Combine(Bind.Removed, new Action<Types.User, string>(OnBindRemoved));
		}

		public void Dissolve()
		{
			// The null check lets Dissolve run twice, which happens when OnBindRemoved calls it
			// and the owner calls it again.
			if (Bind != null)
			{
				// Delegate.Remove finds the handler by target and method, so a fresh delegate for
				// the same method removes the one added in the constructor.
				Bind.Changed = (Action<Types.User, string>)Delegate.Remove(Bind.Changed, new Action<Types.User, string>(OnBindChanged));
				Bind.Removed = (Action<Types.User, string>)Delegate.Remove(Bind.Removed, new Action<Types.User, string>(OnBindRemoved));
				// Clearing Bind lets this row stop referring to the record; the property getters
				// read through Bind, so they are not meant to be used after Dissolve.
				Bind = null;
			}
			Changed = null;
			Removed = null;
		}

		private void OnBindRemoved(Types.User user, string property)
		{
			// Removed is raised before Dissolve because Dissolve sets Removed to null, and
			// listeners would otherwise never hear of the removal.
			Removed?.Invoke(this, property);
			Dissolve();
		}

		private void OnBindChanged(Types.User user, string property)
		{
			// PropertyChanged is raised only here, so a setter's change reaches binding listeners
			// only when the record reports it back through its Changed callback; the name passed
			// is the record's own property name.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
			Changed?.Invoke(this, property);
		}
	}

	public class GridUsersMixed : Grid
	{
		/// <summary>
		/// Passes the row type UserMixed and the UI grid to the base Grid, adding nothing else.
		/// </summary>
		public GridUsersMixed(UI.Grid grid)
			: base(typeof(UserMixed), grid)
		{
		}
	}
}
