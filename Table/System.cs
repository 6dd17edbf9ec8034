/*
 * Mirrors the site table for every system in a Types.Store, flattening the store's grouped Systems
 * collection into one row list. Rows report edits through PropertyChanged and removal through
 * Removed. Close dissolves the rows and detaches from SystemAdded.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using Types;
using UI;

namespace Table {
	public class System : DevAge.ComponentModel.BoundList<Format.System> {
		#region Bindings

		Types.Store Bind { get; set; }

		#endregion
		#region Constructors

		public System(Types.Store S)
			: base(new global::System.Collections.Generic.List<Format.System>()) {
			Bind = S;
			foreach (var i in Bind.Systems.Values) {
				foreach (var s in i.Values) {
					// Reusing the add handler gives initial rows the same event hookup and
					// RowAdded notice; the text argument is ignored.
					System_Add(s, "System");
				}
			}
			// Subscribing happens only after the existing systems are loaded.
			S.SystemAdded += System_Add;
			AllowNew = false;
			ApplySort(Bind.uiSystems.Sort, Bind.uiSystems.Ascending);
		}
		#endregion
		#region Events
		void System_Add(Types.System s, string Text) {
			var n = mList.Count;
			var f = new Format.System(s, true);
			f.Removed += System_Remove;
			f.PropertyChanged += System_Change;
			mList.Add(f);
			RowAdded(n);
		}
		void System_Change(object sender, PropertyChangedEventArgs e) {
			// The sender is the row that raised the event, cast back to look it up.
			RowChanged(sender as Format.System);
		}
		void System_Remove(Format.System f, string Text) {
			f.Removed -= System_Remove;
			f.PropertyChanged -= System_Change;
			RemoveAt(IndexOf(f));
		}
		#endregion

		#region Methods

		#region public

		public void Close() {
			foreach (var i in mList) {
				i.Dissolve();
			}
			Bind.SystemAdded -= System_Add;
			mList.Clear();
		}
		public override void ApplySort(global::System.ComponentModel.ListSortDescriptionCollection sorts) {
			(mList as global::System.Collections.Generic.List<Format.System>).Sort(delegate (Format.System X, Format.System Y) {
				int r = 0;
				foreach (ListSortDescription d in sorts) {
					var c = Format.System.Choose(d.PropertyDescriptor.Name);
					if (c == null) continue;
					// Descending order is produced by swapping the arguments rather than negating
					// the result.
					r = (d.SortDirection == ListSortDirection.Ascending) ? c(X.Bind, Y.Bind) : c(Y.Bind, X.Bind);
					if (r != 0) break;
				}
				return r;
			});
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}
		#endregion
		#endregion
	}
}
