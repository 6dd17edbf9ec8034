/*
 * Mirrors the channels of one site or one system as a bindable list of P25-format rows. A
 * constructor builds a row per existing channel, wires each row's Removed and PropertyChanged
 * events back into the list, listens for new channels on the owner, and applies the owner's saved
 * sort. Additions append and announce a row, changes re-announce it, and removals unhook it before
 * taking it out. Close ends the link to the owner and empties the list.
 */
using DevAge.ComponentModel;
using DevAge.ComponentModel.Validator;
using Format;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;

namespace Table
{
    public class ChannelP25 : BoundList<Format.ChannelP25>
    {
        /// <summary>
        /// Set by exactly one constructor; the other stays null, which is how Close picks the event
        /// to leave.
        /// </summary>
        Types.System pool;
        Types.Site site;

        public ChannelP25(Types.Site site) : base(new List<Format.ChannelP25>())
        {
            this.site = site;
            site.ChannelAdded += Add;
            foreach (Types.Channel channel in site.Channels.Values)
            {
                Format.ChannelP25 row = new Format.ChannelP25(channel);
                row.Removed += Remove;
                row.PropertyChanged += Change;
                mList.Add(row);
            }
            AllowNew = false;
            ApplySort(site.uiChannels.Sort, site.uiChannels.Ascending);
        }

        public ChannelP25(Types.System pool) : base(new List<Format.ChannelP25>())
        {
            this.pool = pool;
            pool.ChannelAdded += Add;
            foreach (Types.Channel channel in pool.Channels.Values)
            {
                Format.ChannelP25 row = new Format.ChannelP25(channel);
                row.Removed += Remove;
                row.PropertyChanged += Change;
                mList.Add(row);
            }
            AllowNew = false;
            ApplySort(pool.uiChannels.Sort, pool.uiChannels.Ascending);
        }

        void Add(Types.Channel channel, string source)
        {
            // Rows for channels that arrive later are built with a second argument of true, unlike
            // the rows made in the constructors.
            Format.ChannelP25 row = new Format.ChannelP25(channel, true);
            row.Removed += Remove;
            row.PropertyChanged += Change;
            int index = mList.Count;
            mList.Add(row);
            RowAdded(index);
        }

        void Change(object sender, PropertyChangedEventArgs x)
        {
            RowChanged(sender as Format.ChannelP25);
        }

        void Remove(Format.ChannelP25 row, string source)
        {
            // Both handlers are unhooked before removal so the dropped row no longer reaches this
            // list.
            row.Removed -= Remove;
            row.PropertyChanged -= Change;
            RemoveAt(IndexOf(row));
        }

        public void Close()
        {
            // Every row is dissolved before the list is cleared, and only the owner set by the
            // constructor is unsubscribed, site before pool.
            foreach (Format.ChannelP25 row in mList) row.Dissolve();
            if (site != null)
            {
                site.ChannelAdded -= Add;
                mList.Clear();
                return;
            }
            if (pool != null)
            {
                pool.ChannelAdded -= Add;
                mList.Clear();
            }
        }

        public override void ApplySort(ListSortDescriptionCollection sorts)
        {
            int compare(Format.ChannelP25 x, Format.ChannelP25 y)
            {
                int result = 0;
                // With keys A ascending then B descending, two rows equal on A get 0 from the
                // first key and are then ordered by B with x and y swapped.
                foreach (ListSortDescription item in sorts)
                {
                    Comparison<Types.Channel> comparison = Format.Channel.Choose(item.PropertyDescriptor.Name);
                    if (comparison == null) continue;
                    if (item.SortDirection == ListSortDirection.Ascending) result = comparison(x.Bind, y.Bind);
                    else result = comparison(y.Bind, x.Bind);
                    if (0 != result) break;
                }
                return result;
            }
            (mList as List<Format.ChannelP25>).Sort(compare);
            // A Reset with index -1 tells bound views to reread the whole list after the in-place
            // sort.
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
    }
}
