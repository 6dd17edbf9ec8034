/*
 * Keeps a bindable list of Format.PeerP25 rows, one for each peer of a single Types.Site, and
 * keeps it in step with that site. It wraps the existing peers, follows the site's PeerAdded
 * event, and sorts by the site's uiPeers settings. It reacts to each row's Removed and Changed
 * events. Close dissolves every row and detaches from the site.
 */
namespace Table
{
	public class PeerP25 : DevAge.ComponentModel.BoundList<Format.PeerP25>
	{
		Types.Site mSite;

		public PeerP25(Types.Site aSite)
			: base(new global::System.Collections.Generic.List<Format.PeerP25>())
		{
			mSite = aSite;
			aSite.PeerAdded += Add;

			foreach (Types.Peer vPeer in aSite.Peers)
			{
				Format.PeerP25 vFormat = new Format.PeerP25(vPeer);
				vFormat.Removed += Remove;
				vFormat.Changed += Change;
				mList.Add(vFormat);
			}
			AllowNew = false;
			ApplySort(aSite.uiPeers.Sort, aSite.uiPeers.Ascending);
		}

		void Add(Types.Peer aPeer, string aProperty)
		{
			int vIndex;

			Format.PeerP25 vFormat = new Format.PeerP25(aPeer);
			vFormat.Removed += Remove;
			vFormat.Changed += Change;
			vIndex = mList.Count;
			mList.Add(vFormat);

			RowAdded(vIndex);
		}

		void Change(Format.PeerP25 aFormat, string aProperty)
		{
			RowChanged(aFormat);
		}

		void Remove(Format.PeerP25 aFormat, string aProperty)
		{
			// The handlers are detached before removal so the dropped row no longer calls back
			// into this list.
			aFormat.Removed -= Remove;
			aFormat.Changed -= Change;
			RemoveAt(IndexOf(aFormat));
		}

		public override void ApplySort(global::System.ComponentModel.ListSortDescriptionCollection sorts)
		{
			(mList as global::System.Collections.Generic.List<Format.PeerP25>).Sort((a, b) => 
				{
					foreach (global::System.ComponentModel.ListSortDescription vSort in sorts)
					{
						global::System.Comparison<Types.Peer> vComparison = Format.Peer.Choose(vSort.PropertyDescriptor.Name);
						if (vComparison != null)
						{
							int vCompare;
							// Descending order swaps the two arguments rather than negating the
							// result.
							if (vSort.SortDirection != global::System.ComponentModel.ListSortDirection.Ascending)
								vCompare = vComparison(b.Bind, a.Bind);
							else
								vCompare = vComparison(a.Bind, b.Bind);
							if (vCompare != 0)
								return vCompare;
						}
					}
					return 0;
				}
			);
			// A Reset notice tells bound views that the whole order may have changed.
			OnListChanged(new global::System.ComponentModel.ListChangedEventArgs(global::System.ComponentModel.ListChangedType.Reset, -1));
		}

		public void Close()
		{
			foreach (Format.PeerP25 vFormat in mList)
				vFormat.Dissolve();
			if (mSite != null)
				mSite.PeerAdded -= Add;
			mList.Clear();
		}

	}
}
