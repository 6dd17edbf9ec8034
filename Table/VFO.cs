/*
 * Flattens the VFOs of a store's radios into one bindable, sortable list of VFOFlat rows.
 * Subscriptions work on two levels: the store's RadioAdded event brings in each new radio's
 * existing VFOs, and each radio's VfoAdded event appends later ones. Row PropertyChanged and
 * Removed events update or drop the matching row. Close dissolves the rows and undoes the store
 * and radio subscriptions.
 */
using DevAge.ComponentModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using UI;
using Types;
using Format;

namespace Table
{
    public class VFO : BoundList<VFOFlat>
    {
        public VFO(Types.Store store) : base(new List<VFOFlat>())
        {
            Bind = store;

            Bind.RadioAdded += RadioOccured;

            foreach (var radio in store.Radios.Values)
            {
                // Existing radios go through the same path as newly added ones, so their VFOs are
                // listed and their VfoAdded events are hooked.
                RadioOccured(radio, "Radio");
            }

            this.AllowNew = false;

            this.ApplySort(Bind.uiVFOs.Sort, Bind.uiVFOs.Ascending);
        }

        void VFOOccured(Types.VFO vfo, string s)
        {
            var flat = new VFOFlat(vfo);

            mList.Add(flat);

            flat.Removed += Removed;

            ((INotifyPropertyChanged)flat).PropertyChanged += PropertyChanged;

            // Here the row is announced by object rather than index, after it is already in mList.
            this.RowAdded(flat);
        }

        void PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.RowChanged(sender as VFOFlat);
        }

        void Removed(VFOFlat vfo, string s)
        {
            vfo.Removed -= Removed;

            ((INotifyPropertyChanged)vfo).PropertyChanged -= PropertyChanged;
            this.RemoveAt(this.IndexOf(vfo));
        }

        void RadioOccured(Types.Radio radio, string s)
        {
            foreach (var vfo in radio.VFOs)
            {
                VFOOccured(vfo, s);
            }

            // Hooking after the loop means the radio's existing VFOs are added once, by the loop
            // alone.
            radio.VfoAdded += VFOOccured;
        }

        private Store Bind { set; get; }
        public void Close()
        {
            foreach (var vfo in mList)
            {
                ((INotifyPropertyChanged)vfo).PropertyChanged -= PropertyChanged;
                vfo.Dissolve();
            }
            mList.Clear();

            Bind.RadioAdded -= RadioOccured;

            // Radios hooked through RadioOccured are unhooked here by walking the store's current
            // radios.
            foreach (var radio in Bind.Radios.Values)
            {
                radio.VfoAdded -= VFOOccured;
            }
        }

        public override void ApplySort(ListSortDescriptionCollection sorts)
        {
            (mList as List<Format.VFOFlat>).Sort(delegate(Format.VFOFlat p1, Format.VFOFlat p2)
            {
                int ret = 0;
                // Keys are tried in order, names without a comparer are skipped, descending swaps
                // the arguments, and the first non-zero result wins.
                foreach (ListSortDescription sort in sorts)
                {
                    var compare = Format.VFOFlat.Choose(sort.PropertyDescriptor.Name);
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
                        ret = compare(p2.Bind, p1.Bind);
                    }

                    if (ret != 0)
                    {
                        break;
                    }
                }
                return ret;
            });

            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
    }
}
