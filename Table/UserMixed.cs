/*
 * Mirrors a Types.System's users as a bindable list of Format.UserMixed rows. Existing users are
 * wrapped at construction and new ones are appended on UserAdded. Each row's Removed event deletes
 * it from the list, and its PropertyChanged event refreshes the row. Close dissolves every wrapper
 * and unhooks from the system.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Format;
using DevAge.ComponentModel;
using Types;

namespace Table
{
	public class UserMixed : BoundList<Format.UserMixed>
	{
		Types.System Bind;
		public UserMixed(Types.System system) : base(new List<Format.UserMixed>())
		{
			Bind = system;
			Bind.UserAdded += U_Add;
			foreach (var user in system.Users.Values)
			{
				var u = new Format.UserMixed(user, true, false);
				u.Removed += U_Remove;
				u.PropertyChanged += P_Change;
				mList.Add(u);
			}
			// Inserting from a bound view is turned off, because rows only come from system users.
			AllowNew = false;
			ApplySort(system.uiUsers.Sort, system.uiUsers.Ascending);
		}
		void U_Add(Types.User user, string reason)
		{
			var u = new Format.UserMixed(user, true, false);
			u.Removed += U_Remove;
			u.PropertyChanged += P_Change;
			// Capturing Count before Add gives the appended row's position, e.g. index 0 for an
			// empty list.
			var i = mList.Count;
			mList.Add(u);
			RowAdded(i);
		}
		void P_Change(object source, PropertyChangedEventArgs a)
		{
			RowChanged(source as Format.UserMixed);
		}
		void U_Remove(Format.UserMixed u, string reason)
		{
			// Unsubscribing first stops a removed row from raising further changes into this list.
			u.Removed -= U_Remove;
			u.PropertyChanged -= P_Change;
			RemoveAt(IndexOf(u));
		}
		public void Close()
		{
			// The list is cleared silently; no row-removed notifications are sent.
			foreach (var u in mList) u.Dissolve();
			Bind.UserAdded -= U_Add;
			mList.Clear();
		}
		public override void ApplySort(ListSortDescriptionCollection sorts)
		{
			(mList as List<Format.UserMixed>).Sort((a, b) =>
			{
				// Each sort description is a tie-breaker for the one before it. Unknown property
				// names are ignored, and rows equal on all keys compare as 0.
				foreach (ListSortDescription s in sorts)
				{
					var comparer = Format.User.Choose(s.PropertyDescriptor.Name);
					if (comparer == null) continue;
					var result = s.SortDirection == ListSortDirection.Ascending
						? comparer(a.Bind, b.Bind)
						: comparer(b.Bind, a.Bind);
					if (result != 0) return result;
				}
				return 0;
			});
			// A single Reset replaces per-row notices after the in-place sort.
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}
	}
}
