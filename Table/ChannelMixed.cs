/*
 * Keeps a bindable list of mixed-format channel rows in step with one site or one system. Either
 * constructor wraps each existing channel in a row, hooks the row's Removed and PropertyChanged
 * events, subscribes to the owner's ChannelAdded, and then sorts by the owner's saved UI sort
 * settings. After that, an added channel appends a row, a property change reports that row as
 * changed, and a removal unhooks the row and drops it. Close dissolves the rows and unhooks the
 * list from its owner.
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
    public class ChannelMixed : BoundList<Format.ChannelMixed>
    {
        /// <summary>
        /// Only one of site and pool is set, by whichever constructor ran; Close checks site first
        /// and then pool to decide which ChannelAdded event to leave.
        /// </summary>
        Types.Site site;
        Types.System pool;

        public ChannelMixed(Types.Site site) : base(new List<Format.ChannelMixed>())
        {
            this.site = site;
            site.ChannelAdded += Add;
            foreach (Types.Channel channel in site.Channels.Values)
            {
                Format.ChannelMixed row = new Format.ChannelMixed(channel);
                row.Removed += Remove;
                row.PropertyChanged += Change;
                mList.Add(row);
            }
            // Rows come only from the owner's channels, so the list does not offer to create new
            // ones.
            AllowNew = false;
            ApplySort(site.uiChannels.Sort, site.uiChannels.Ascending);
        }

        public ChannelMixed(Types.System pool) : base(new List<Format.ChannelMixed>())
        {
            this.pool = pool;
            pool.ChannelAdded += Add;
            foreach (Types.Channel channel in pool.Channels.Values)
            {
                Format.ChannelMixed row = new Format.ChannelMixed(channel);
                row.Removed += Remove;
                row.PropertyChanged += Change;
                mList.Add(row);
            }
            AllowNew = false;
            ApplySort(pool.uiChannels.Sort, pool.uiChannels.Ascending);
        }

        void Add(Types.Channel channel, string source)
        {
            Format.ChannelMixed row = new Format.ChannelMixed(channel, true);
            // The index is read before appending, so it is the new row's position: with 5 rows
            // already present it is 5.
            int index = mList.Count;
            row.Removed += Remove;
            row.PropertyChanged += Change;
            mList.Add(row);
            RowAdded(index);
        }

        void Change(object sender, PropertyChangedEventArgs x)
        {
            RowChanged(sender as Format.ChannelMixed);
        }

        void Remove(Format.ChannelMixed row, string source)
        {
            row.Removed -= Remove;
            row.PropertyChanged -= Change;
            RemoveAt(IndexOf(row));
        }

        public void Close()
        {
            foreach (Format.ChannelMixed row in mList) row.Dissolve();
            if (site != null)
            {
                mList.Clear();
                site.ChannelAdded -= Add;
                return;
            }
            if (pool != null)
            {
                mList.Clear();
                pool.ChannelAdded -= Add;
            }
        }

        public override void ApplySort(ListSortDescriptionCollection sorts)
        {
            // Walks the sort descriptions in order and stops at the first that tells the rows
            // apart; a descending key swaps the arguments instead of negating the result, a key
            // whose property has no comparison is skipped, and 0 means the rows are equal on every
            // usable key.
            int compare(Format.ChannelMixed x, Format.ChannelMixed y)
            {
                int result = 0;
                foreach (ListSortDescription item in sorts)
                {
                    Comparison<Types.Channel> comparison = Format.Channel.Choose(item.PropertyDescriptor.Name);
                    if (comparison == null) continue;
                    if (item.SortDirection == ListSortDirection.Ascending) result = comparison(x.Bind, y.Bind);
                    else result = comparison(y.Bind, x.Bind);
                    if (result != 0) break;
                }
                return result;
            }
            (mList as List<Format.ChannelMixed>).Sort(compare);
            // Sorting can move every row, so a single Reset with index -1 is raised instead of
            // per-row notices.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
    }
}
