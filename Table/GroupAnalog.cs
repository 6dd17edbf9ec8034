/*
 * Maintains a bindable list of GroupMixed rows that mirrors the groups of a Types.System. The
 * constructor wraps every group already present, and each GroupAdded event appends one more row.
 * The list listens to every row's Removed and PropertyChanged events so that removals and edits
 * reach the bound view. Close dissolves the rows, drops the system subscription and empties the
 * list.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using Types;
using UI;

namespace Table
{
	public class GroupAnalog : DevAge.ComponentModel.BoundList<Format.GroupAnalog>
	{
		private Types.System Bind { get; set; }
		public GroupAnalog(Types.System bind) : base(new List<Format.GroupAnalog>())
		{
			Bind = bind;
			Bind.GroupAdded += Add;
			foreach(Group group in bind.Groups.Values)
			{
				Format.GroupAnalog add = new Format.GroupAnalog(group, true, false);
				add.Removed += Remove;
				add.PropertyChanged += Change;
				mList.Add(add);
			}
			this.AllowNew = false;
			this.ApplySort(bind.uiGroups.Sort, bind.uiGroups.Ascending);
		}

		private void Add(Group value, string reason)
		{
			Format.GroupAnalog add = new Format.GroupAnalog(value, true, false);
			add.Removed += Remove;
			add.PropertyChanged += Change;
			// The count taken before the add equals the new row's position, so with 3 rows
			// RowAdded receives index 3.
			int index = this.mList.Count;
			this.mList.Add(add);
			this.RowAdded(index);
		}

		private void Change(object sender, PropertyChangedEventArgs args)
		{
			this.RowChanged(sender as Format.GroupAnalog);
		}

		private void Remove(Format.GroupAnalog value, string reason)
		{
			// Both handlers are detached first so the dropped row stops calling back into this
			// list.
			value.Removed -= Remove;
			value.PropertyChanged -= Change;
			this.RemoveAt(this.IndexOf(value));
		}

		public void Close()
		{
			foreach (Format.GroupAnalog group in this.mList)
			{
				group.Dissolve();
			}
			Bind.GroupAdded -= Add;
			this.mList.Clear();
		}

		public override void ApplySort(ListSortDescriptionCollection sorts)
		{
			((List<Format.GroupAnalog>)this.mList).Sort(delegate (Format.GroupAnalog left, Format.GroupAnalog right)
			{
				int result = 0;
				// Descriptors are tried in order and the first nonzero result decides. Names for
				// which Choose returns null are skipped, and a descending key swaps the arguments.
				// If every key ties, or no name matches, the result is 0 and the pair counts as
				// equal.
				foreach (ListSortDescription sort in sorts)
				{
					var sortComparer = Format.Group.Choose(sort.PropertyDescriptor.Name);
					if (sortComparer != null)
					{
						if (sort.SortDirection == ListSortDirection.Ascending)
						{
							result = sortComparer(left.Bind, right.Bind);
						}
						else
						{
							result = sortComparer(right.Bind, left.Bind);
						}

						if (result != 0)
						{
							break;
						}
					}
				}
				return result;
			});
			this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}
	}
}
