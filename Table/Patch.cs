/*
 * Keeps a bindable list of Format.Patch wrappers in step with the patches of a Types.System. The
 * constructor wraps the patches of every group and listens for PatchAdded. Each wrapper's Removed
 * and PropertyChanged events then remove or refresh its row. Close releases the wrappers and the
 * system subscription.
 */
using System;
using System.Collections.Generic;
using DevAge.ComponentModel;
using Format;
using System.ComponentModel;

namespace Table
{
    public class Patch : BoundList<Format.Patch>
    {
        private Types.System system;

        public Patch(Types.System system) : base( new List<Format.Patch>() )
        {
            this.system = system;

            system.PatchAdded += new Action<Types.Patch, string>(OnPatchAdded);

            foreach (var group in system.Groups.Values)
            {
                foreach (var patch in group.Patches)
                {
                    Format.Patch format = new Format.Patch(patch);
                    format.Removed += new Action<Format.Patch, string>(OnRemoved);
                    format.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);
                    mList.Add(format);
                }
            }

            this.AllowNew = false;

            // Restores the sort column and direction kept on the system's patch view.
            this.ApplySort( system.uiPatches.Sort, system.uiPatches.Ascending );
        }

        private void OnPatchAdded(Types.Patch patch, string reason)
        {
            Format.Patch format = new Format.Patch(patch);
            format.Removed += new Action<Format.Patch, string>(OnRemoved);
            format.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);
            // Read before Add so it is the new row's index, e.g. 5 when 5 rows already exist.
            int i = mList.Count;

            mList.Add(format);

            base.RowAdded(i);
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            base.RowChanged(sender as Format.Patch);
        }

        private void OnRemoved(Format.Patch format, string reason)
        {
            // Both handlers are detached before the row is removed, so the wrapper no longer calls
            // back into this list.
            format.Removed -= new Action<Format.Patch,string>(OnRemoved);

            format.PropertyChanged -= new PropertyChangedEventHandler(OnPropertyChanged);

            base.RemoveAt(base.IndexOf(format));
        }

        public void Close()
        {
            foreach(Format.Patch patch in mList)
            {
                patch.Dissolve();
            }

            // A new delegate for the same target and method matches the earlier subscription, so
            // this removes it.
            if (system != null) system.PatchAdded -= new Action<Types.Patch, string>(OnPatchAdded);

            mList.Clear();
        }
        
        public override void ApplySort(ListSortDescriptionCollection sorts)
        {
            List<Format.Patch> patches = ((List<Format.Patch>)mList);

            patches.Sort( 
                delegate(Format.Patch left, Format.Patch right)
                {
                    int sort = 0;

                    // The first description with a known comparer that separates the two items
                    // decides the order. Later descriptions only break ties, and names with no
                    // comparer are skipped.
                    foreach (ListSortDescription sort_by in sorts)
                    {
                        Comparison<Types.Patch> comparison = Format.Patch.Choose( sort_by.PropertyDescriptor.Name );
                        if (comparison != null)
                        {
                            // The arguments are reversed here and the sign is negated below for
                            // Ascending, so ascending order effectively compares left to right.
                            sort = comparison( right.Bind, left.Bind );

                            if (sort_by.SortDirection == ListSortDirection.Ascending) sort = -sort;

                            if (sort != 0) break;
                        }
                    }

                    return sort;
                }
            );

            // The list was reordered in place, so a Reset with index -1 tells bound views to
            // reread every row.
            this.OnListChanged( new ListChangedEventArgs( ListChangedType.Reset, -1 ) );
        }
    }
}
