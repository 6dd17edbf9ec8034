/*
 * Presents a system's users as a bindable, sortable list of Format.UserP25 wrapper rows. Existing
 * users are wrapped at construction, and later ones arrive through the system's UserAdded event.
 * Each wrapper's PropertyChanged and Removed events drive RowChanged and RemoveAt. Close dissolves
 * the wrappers and unhooks the system.
 */
using Format;
using Types;
using DevAge.ComponentModel;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using UI;
using System.Collections.Concurrent;

namespace Table
{
    public class UserP25 : BoundList<Format.UserP25>
    {
        public UserP25(Types.System system) : base(new List<Format.UserP25>())
        {
            Bind = system;

            Bind.UserAdded += UserAdded;

            foreach (var user in system.Users.Values)
            {
                var flat = new Format.UserP25(user, true, false);
                flat.Removed += Removed;

                flat.PropertyChanged += PropertyChanged;
                mList.Add(flat);
            }

            this.AllowNew = false;

            // The sort saved in uiUsers is applied once the list is filled, so the first display
            // already follows it.
            this.ApplySort(system.uiUsers.Sort, system.uiUsers.Ascending);
        }

        void UserAdded(Types.User user, string s)
        {
            int i = 0;
            var flat = new Format.UserP25(user, true, false);

            flat.Removed += Removed;
            flat.PropertyChanged += PropertyChanged;

            // Count read before Add is the new row's index: with 3 rows, the new one lands at 3
            // and RowAdded(3) is raised.
            i = mList.Count;
            mList.Add(flat);

            this.RowAdded(i);
        }

        void PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.RowChanged(sender as Format.UserP25);
        }

        void Removed(Format.UserP25 user, string s)
        {
            // Detaching first stops the departing row from calling back into this list.
            user.Removed -= Removed;
            user.PropertyChanged -= PropertyChanged;

            this.RemoveAt(this.IndexOf(user));
        }

        private Types.System Bind { set; get; }

        public void Close()
        {
            foreach (var user in mList)
            {
                user.Dissolve();
            }

            Bind.UserAdded -= UserAdded;
            mList.Clear();
        }

        public override void ApplySort(ListSortDescriptionCollection sorts)
        {
            (mList as List<Format.UserP25>).Sort(delegate(Format.UserP25 p1, Format.UserP25 p2)
            {
                int ret = 0;
                // Keys are tried in order and the first that tells two rows apart decides. Names
                // that Choose has no comparer for are skipped, and if no key differs the rows
                // compare equal.
                foreach (ListSortDescription sort in sorts)
                {
                    var compare = Format.User.Choose(sort.PropertyDescriptor.Name);
                    if (compare == null)
                    {
                        continue;
                    }

                    if (sort.SortDirection == ListSortDirection.Ascending)
                    {
                        ret = compare(p1.Bind, p2.Bind);
                    }
                    else
                    {
                        // Descending order swaps the arguments rather than negating the result.
                        ret = compare(p2.Bind, p1.Bind);
                    }

                    if (ret != 0)
                    {
                        break;
                    }
                }
                return ret;
            });

            // Reset tells bound views that the whole order may have changed, so every row is
            // redrawn.
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
    }
}
