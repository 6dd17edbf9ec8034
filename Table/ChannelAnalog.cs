/*
 * Keeps a bindable, sortable list of Format.ChannelAnalog rows for the channels of either a
 * Types.Site or a Types.System, depending on the constructor used. Rows are built for the channels
 * present at construction and for each channel later raised by ChannelAdded. Row events refresh or
 * remove rows, Close detaches from whichever source is set, and ApplySort orders rows by their
 * bound channels.
 */
using Table;
using Types;
using System;

namespace Table {
	public class ChannelAnalog : DevAge.ComponentModel.BoundList<Format.ChannelAnalog> {
		private Types.Site site;
		/// <summary>
		/// Only one of site and system is set, depending on the constructor. Close's null checks
		/// rely on that.
		/// </summary>
		private Types.System system;

		public ChannelAnalog(Types.Site site) : base(new global::System.Collections.Generic.List<Format.ChannelAnalog>()) {
			this.site = site;
			site.ChannelAdded += new global::System.Action<Types.Channel, string>(ChannelAdded);
			foreach (var channel in site.Channels.Values) {
				// Initial rows pass false as the second argument, unlike ChannelAdded. They go
				// straight into mList with no RowAdded call.
				Format.ChannelAnalog format = new Format.ChannelAnalog(channel, false, false);
				format.Removed += ChannelRemoved;
				format.PropertyChanged += ChannelChanged;

				this.mList.Add(format);
			}

			this.AllowNew = false;

			base.ApplySort(site.uiChannels.Sort, site.uiChannels.Ascending);
		}

		/// <summary>
		/// This is the same setup as the site constructor, fed by the system's channels and sort
		/// settings.
		/// </summary>
		public ChannelAnalog(Types.System system) : base(new global::System.Collections.Generic.List<Format.ChannelAnalog>()) {
			this.system = system;
			system.ChannelAdded += new global::System.Action<Types.Channel, string>(ChannelAdded);
			foreach (var channel in system.Channels.Values) {
				Format.ChannelAnalog format = new Format.ChannelAnalog(channel, false, false);
				format.Removed += ChannelRemoved;
				format.PropertyChanged += ChannelChanged;

				this.mList.Add(format);
			}

			this.AllowNew = false;

			base.ApplySort(system.uiChannels.Sort, system.uiChannels.Ascending);
		}


		private void ChannelAdded(Types.Channel channel, string reason) {
			Format.ChannelAnalog format = new Format.ChannelAnalog(channel, true, false);
			format.Removed += ChannelRemoved;

			// The count is read before Add, so it equals the new row's index.
			int index = this.mList.Count;
			this.mList.Add(format);
			this.RowAdded(index);
			format.PropertyChanged += ChannelChanged;
		}

		private void ChannelChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e) {
			this.RowChanged(sender as Format.ChannelAnalog);
		}

		private void ChannelRemoved(Format.ChannelAnalog sender, string reason) {
			sender.Removed -= ChannelRemoved;

			sender.PropertyChanged -= ChannelChanged;
			base.RemoveAt(base.IndexOf(sender));
		}




		public void Close() {
			foreach (var item in this.mList) item.Dissolve();

			if (this.site != null) this.site.ChannelAdded -= ChannelAdded;
			if (this.system != null) this.system.ChannelAdded -= ChannelAdded;
			this.mList.Clear();
		}




		public override void ApplySort(global::System.ComponentModel.ListSortDescriptionCollection sorts) {
			(this.mList as global::System.Collections.Generic.List<Format.ChannelAnalog>).Sort(delegate (Format.ChannelAnalog c1, Format.ChannelAnalog c2) {
				int result = 0;
				//start loop
				foreach (global::System.ComponentModel.ListSortDescription lsd in sorts) {
					// Keys resolve through Format.Channel.Choose and compare the bound channels.
					// For example, if the first key ties at 0 and the second is Descending, the
					// result becomes choice(c2.Bind, c1.Bind).
					global::System.Comparison<Types.Channel> choice = Format.Channel.Choose(lsd.PropertyDescriptor.Name);

					if (choice != null && lsd.SortDirection == global::System.ComponentModel.ListSortDirection.Descending) result = choice(c2.Bind, c1.Bind);
					else if (choice != null) result = choice(c1.Bind, c2.Bind);

					if (result != 0) {
						//exit early
						break;
					}
				}

				return result;
			});
			// A Reset with index -1 makes bound views reload the whole reordered list.
			OnListChanged(new global::System.ComponentModel.ListChangedEventArgs(global::System.ComponentModel.ListChangedType.Reset, -1));
		}
	}
}
