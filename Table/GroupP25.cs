/*
 * Keeps a bindable list of Format.GroupP25 wrappers in step with the groups of a Types.System. The
 * constructor wraps each group already present and listens for GroupAdded, so later groups are
 * appended through Add. Each wrapper's Removed and PropertyChanged events route to Remove and
 * Changed, which update rows. Close dissolves the wrappers and stops listening for new groups.
 */
namespace Table
{
    using global::System;

    public class GroupP25 : DevAge.ComponentModel.BoundList<Format.GroupP25>
    {
        /// <summary>
        /// Kept so Close can detach the GroupAdded handler from the same system.
        /// </summary>
        Types.System Bind { get; set; }

        public GroupP25(Types.System Bind) : base(new global::System.Collections.Generic.List<Format.GroupP25>())
        {
            {
                this.Bind = Bind;
                this.Bind.GroupAdded += this.Add;
            }

            foreach (var x in Bind.Groups.Values)
            {
                var xP25 = new Format.GroupP25(x, true, false);
                xP25.Removed += this.Remove;
                xP25.PropertyChanged += this.Changed;

                this.mList.Add(xP25);
            }

            base.AllowNew = false;
            base.ApplySort(Bind.uiGroups.Sort, Bind.uiGroups.Ascending);
        }

        void Add(Types.Group add, string _)
        {
            Format.GroupP25 xP25 = new Format.GroupP25(add, true, false);
            {
                xP25.Removed += this.Remove;
                xP25.PropertyChanged += this.Changed;
            }

            // The count before adding is the new row's index: with 3 rows, the new wrapper becomes
            // row 3.
            int iRow = this.mList.Count;
            this.mList.Add(xP25);
            this.RowAdded(iRow);
        }

        void Changed(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.RowChanged(sender as Format.GroupP25);
        }

        void Remove(Format.GroupP25 remove, string _)
        {
            // Handlers are detached first so the removed wrapper no longer reaches this list.
            remove.Removed -= this.Remove;
            remove.PropertyChanged -= this.Changed;
            this.RemoveAt(this.IndexOf(remove));
        }

        public void Close()
        {
            foreach (Format.GroupP25 xP25 in this.mList)
            {
                xP25.Dissolve();
            }

            this.Bind.GroupAdded -= this.Add;
            this.mList.Clear();
        }

        public override void ApplySort(global::System.ComponentModel.ListSortDescriptionCollection sorts)
        {
            (this.mList as global::System.Collections.Generic.List<Format.GroupP25>).Sort((p, n) =>
            {
                int rs = 0;
                foreach (global::System.ComponentModel.ListSortDescription sort in sorts)
                {
                    // Sort keys apply in order, and a key with no comparer is skipped. The first
                    // non-zero result decides, so with Name then Id, equal names fall through to
                    // Id.
                    var compare = Format.Group.Choose(sort.PropertyDescriptor.Name);

                    if (compare == null)
                    {
                        continue;
                    }

                    // Descending order swaps the arguments rather than negating the result.
                    rs = sort.SortDirection == global::System.ComponentModel.ListSortDirection.Ascending
                        ? compare(p.Bind, n.Bind)
                        : compare(n.Bind, p.Bind);
                    if (rs != 0)
                    {
                        break;
                    }
                }

                return rs;
            });

            // Reset asks bound views to reread the whole list, since any row may have moved.
            OnListChanged(new global::System.ComponentModel.ListChangedEventArgs(global::System.ComponentModel.ListChangedType.Reset, -1));
        }
    }
}
