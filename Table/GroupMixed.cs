/*
 * Same design as the analog table, but for GroupMixed rows. Rows are created for existing groups
 * and for each GroupAdded event. Row removal and property change events are forwarded to the bound
 * view as row updates. Close releases the rows and the system subscription.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using Format;
using Types;
using UI;

namespace Table
{
	public class GroupMixed : DevAge.ComponentModel.BoundList<Format.GroupMixed>
	{
		private Types.System Bind { get; set; }
		public GroupMixed(Types.System bind) : base(new List<Format.GroupMixed>())
		{
			Bind = bind;
			Bind.GroupAdded += Add;
			// Initial rows go straight into mList without per-row notifications, and the stored
			// sort settings are applied once afterwards.
			foreach (Types.Group value in bind.Groups.Values)
			{
				Format.GroupMixed group = new Format.GroupMixed(value, true, false);
				group.Removed += Remove;
				group.PropertyChanged += Change;
				mList.Add(group);
			}
			this.AllowNew = false;
			this.ApplySort(bind.uiGroups.Sort, bind.uiGroups.Ascending);
		}

		private void Add(Types.Group value, string reason)
		{
			Format.GroupMixed add = new Format.GroupMixed(value, true, false);
			add.Removed += Remove;
			add.PropertyChanged += Change;
			// The index is read before adding, so it is the slot the new row lands in.
			int index = this.mList.Count;
			this.mList.Add(add);
			this.RowAdded(index);
		}

		private void Change(object sender, PropertyChangedEventArgs args)
		{
			this.RowChanged(sender as Format.GroupMixed);
		}

		private void Remove(Format.GroupMixed value, string reason)
		{
			// The row is unhooked from both handlers before its index is looked up and it is
			// removed.
			value.Removed -= Remove;
			value.PropertyChanged -= Change;
			this.RemoveAt(this.IndexOf(value));
		}

		public void Close()
		{
			foreach (Format.GroupMixed group in this.mList)
			{
				group.Dissolve();
			}
			Bind.GroupAdded -= Add;
			this.mList.Clear();
		}

		public override void ApplySort(ListSortDescriptionCollection sorts)
		{
			((List<Format.GroupMixed>)this.mList).Sort(delegate (Format.GroupMixed left, Format.GroupMixed right)
			{
				int result = 0;
				foreach (ListSortDescription sort in sorts)
				{
					// Comparers work on the underlying Bind groups, not on the GroupMixed rows.
					// For example, with two keys, a tie on the first falls through to the second.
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
			// A Reset tells bound views to reload, because every row may have moved.
			this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}
	}
}
