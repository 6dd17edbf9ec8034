/*
 * Presents one Types.Patch as a grid row: each read-only column forwards to the bound patch, with
 * IDs and the stamp formatted by an IFormat picked from the super side's system protocol and
 * store. The constructor subscribes to the patch's Changed and Removed events; a change is
 * re-raised as PropertyChanged and through the Changed callback, and a removal fires Removed and
 * then Dissolve detaches everything.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ServiceModel;

namespace Format
{
	using DevAge.Drawing;
	using UI;
	using DevAge.Text.FixedLength;

	using Types;

	// ----------------------------------------------------

	public class Patch : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		[Browsable(false)]
		public Types.Patch Bind { get; private set; }

		IFormat Format { get; set; }

		// ----------------------------------------------------

		[ReadOnly(true)]
		[DisplayName(@"Active")]
		[Alignment(ContentAlignment.MiddleCenter)]
		[Width(32)]
		public bool Active { get { return Bind.Active; } }

		[ReadOnly(true)]
		[DisplayName(@"Last")]
		[Alignment(ContentAlignment.MiddleRight)]
		[Width(48)]
		public string Stamp { get { return Format.Stamp(Bind.Stamp, true); } }

		[ReadOnly(true)]
		[DisplayName(@"Super ID")]
		[Alignment(ContentAlignment.MiddleRight)]
		[Width(48)]
		public string SuperID { get { return Format.Group(Bind.Super.ID); } }

		[ReadOnly(true)]
		[DisplayName(@"Super Label")]
		[Width(128)]
		public string SuperLabel { get { return Bind.Super.Label; } }

		[ReadOnly(true)]
		[DisplayName(@"Super Tag")]
		[Width(128)]
		public string SuperTag { get { return Bind.Super.Tag; } }

		[ReadOnly(true)]
		[DisplayName(@"Sub ID")]
		[Alignment(ContentAlignment.MiddleRight)]
		[Width(48)]
		public string SubordID { get { return Format.Group(Bind.Subord.ID); } }

		[ReadOnly(true)]
		[DisplayName(@"Subordinate Label")]
		[Width(128)]
		public string SubordLabel { get { return Bind.Subord.Label; } }

		[ReadOnly(true)]
		[DisplayName(@"Sub Tag")]
		[Width(128)]
		public string SubordTag { get { return Bind.Subord.Tag; } }

		// ----------------------------------------------------

		public Patch(Types.Patch bind)
		{
			Format = Factory.Format(bind.Super.System.Protocol, bind.Super.System.Store);
			Bind = bind;

			Bind.Removed += Erase;
			Bind.Changed += Update;
		}
		public void Dissolve()
		{
			// A second call finds Bind null and returns, so Dissolve can run more than once.
			if (Bind == null)
				return;

			Bind.Changed -= Update;
			Bind.Removed -= Erase;

			// Clearing the callbacks and Bind drops this row's references to its listeners and to
			// the patch.
			Changed = null;
			Removed = null;
			Bind = null;
		}

		public Action<Patch, String> Changed;
		public Action<Patch, String> Removed;

		void Erase(Types.Patch _, string name)
		{
			// Removed is raised before Dissolve because Dissolve sets it to null.
			if (Removed != null)
				Removed(this, name);

			Dissolve();
		}
		void Update(Types.Patch _, string name)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));

			if (Changed != null)
				Changed(this, name);
		}

		// ---------------------------------------------------

		public bool GetColors(String column, out int fore, out int back)
		{
			// Matching is by substring: "SuperLabel" gets the super color, "SubordTag" the
			// subordinate color, and "Active" keeps the theme foreground; Super wins when both
			// words appear.
			fore = Bind.Super.System.Store.Theme.DataFore;

			if (column.Contains("Super"))
				fore = Bind.Super.Color;
			else
			if (column.Contains("Subord"))
				fore = Bind.Subord.Color;

			back = Bind.Super.System.Store.Theme.DataBack;

			return true;
		}
		public static Comparison<Types.Patch> Choose(string column)
		{
			// Column names not matched below, such as "SuperLabel", fall back to comparing by the
			// super side; "Stamp" sorts with CompareActive.
			if (column == @"Stamp")
				return Types.Patch.CompareActive;

			if (column == @"Subord ID") return Types.Patch.CompareSubordinate;
			if (column == @"Subord Label") return Types.Patch.CompareSubordinate;

			return Types.Patch.CompareSuper;
		}
	}
}
