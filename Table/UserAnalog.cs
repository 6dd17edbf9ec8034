/*
 * Keeps a bindable list of Format.UserAnalog rows in step with a Types.System. The constructor
 * wraps every current user, and later users arrive through UserAdded. Each row's Removed and
 * PropertyChanged events are relayed as list notifications. Close detaches everything and empties
 * the list. Sorting compares the wrapped Bind objects.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Format;
using DevAge.ComponentModel;
using Types;

namespace Table
{
	public class UserAnalog : BoundList<Format.UserAnalog>
	{
		Types.System Bind;
		public UserAnalog(Types.System system) : base(new List<Format.UserAnalog>())
		{
			Bind = system;
			Bind.UserAdded += U_Add;
			foreach (var user in system.Users.Values)
			{
				var u = new Format.UserAnalog(user, true, false);
				u.Removed += U_Remove;
				u.PropertyChanged += P_Change;
				mList.Add(u);
			}
			// Rows come only from the system's users, so bound views are not allowed to insert
			// rows.
			AllowNew = false;
			ApplySort(system.uiUsers.Sort, system.uiUsers.Ascending);
		}
		void U_Add(Types.User user, string reason)
		{
			var u = new Format.UserAnalog(user, true, false);
			u.Removed += U_Remove;
			u.PropertyChanged += P_Change;
			// The count is read before Add, so it is the new row's index: with 3 rows, RowAdded
			// reports index 3.
			var i = mList.Count;
			mList.Add(u);
			RowAdded(i);
		}
		void P_Change(object source, PropertyChangedEventArgs a)
		{
			RowChanged(source as Format.UserAnalog);
		}
		void U_Remove(Format.UserAnalog u, string reason)
		{
			// Both handlers are detached before removal, so the dropped wrapper cannot call back
			// into this list.
			u.Removed -= U_Remove;
			u.PropertyChanged -= P_Change;
			RemoveAt(IndexOf(u));
		}
		public void Close()
		{
			// Each wrapper is dissolved and the list cleared without raising row notifications.
			foreach (var u in mList) u.Dissolve();
			Bind.UserAdded -= U_Add;
			mList.Clear();
		}
		public override void ApplySort(ListSortDescriptionCollection sorts)
		{
			(mList as List<Format.UserAnalog>).Sort((a, b) =>
			{
				// Keys are tried in order, skipping names Choose returns null for; the first
				// nonzero result decides, and descending swaps the arguments.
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
			// Reset makes bound views re-read the whole list, since any row may have moved.
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}
	}
}
