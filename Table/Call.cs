/*
 * Keeps a bindable, sortable list of Format.Call rows, one per channel of a Types.Site. Channels
 * already present and any later ones raised by the site's ChannelAdded event are wrapped and
 * appended. Each row's PropertyChanged and Removed events refresh or drop its row, and Close
 * detaches from the site.
 */
using Format;
using System;
using Types;
using UI;

namespace Table {

	public class Call : DevAge.ComponentModel.BoundList<Format.Call> {
		private Types.Site site;

		/// <summary>
		/// Existing channels go through the same ChannelAdded path with reason "Create", so they
		/// get RowAdded exactly like later arrivals.
		/// </summary>
		public Call(Types.Site site) : base(new global::System.Collections.Generic.List<Format.Call>()) {
			this.site = site;
			site.ChannelAdded += new global::System.Action<Types.Channel, string>(ChannelAdded);
			foreach (Types.Channel channel in site.Channels.Values) ChannelAdded(channel, "Create");

			this.AllowNew = false;

			base.ApplySort(site.uiCalls.Sort, site.uiCalls.Ascending);
		}

		private void ChannelAdded(Types.Channel channel, string reason) {
			var call = new Format.Call(channel);
			call.Removed += CallRemoved;

			// The count is read before Add, so it is the new row's position at the end.
			int index = this.mList.Count;
			this.mList.Add(call);
			this.RowAdded(index);
			call.PropertyChanged += CallChanged;
		}

		private void CallChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e) {
			this.RowChanged(sender as Format.Call);
		}

		private void CallRemoved(Format.Call sender, string reason) {
			// Both handlers are detached before the row is removed.
			sender.Removed -= CallRemoved;

			sender.PropertyChanged -= CallChanged;
			base.RemoveAt(base.IndexOf(sender));
		}




		public void Close() {
			foreach (var item in this.mList) item.Dissolve();

			if (this.site != null) this.site.ChannelAdded -= ChannelAdded;
			this.mList.Clear();
		}




		public override void ApplySort(global::System.ComponentModel.ListSortDescriptionCollection sorts) {
			(this.mList as global::System.Collections.Generic.List<Format.Call>).Sort(delegate (Format.Call g1, Format.Call g2) {
				int result = 0;
				//start loop
				foreach (global::System.ComponentModel.ListSortDescription lsd in sorts) {
					// Keys are tried in order, and Descending swaps the arguments. A name Choose
					// cannot resolve leaves result at 0, so that key is skipped. The first nonzero
					// result decides.
					global::System.Comparison<Types.Channel> choice = Format.Call.Choose(lsd.PropertyDescriptor.Name);

					if (choice != null && lsd.SortDirection == global::System.ComponentModel.ListSortDirection.Descending) result = choice(g2.Bind, g1.Bind);
					else if (choice != null) result = choice(g1.Bind, g2.Bind);

					if (result != 0) {
						//exit early
						break;
					}
				}

				return result;
			});
			// A Reset at index -1 tells bound views to reload everything, since any row may have
			// moved.
			OnListChanged(new global::System.ComponentModel.ListChangedEventArgs(global::System.ComponentModel.ListChangedType.Reset, -1));
		}
	}
}
