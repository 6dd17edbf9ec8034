/*
 * Keeps a bindable list of Format.PeerLocal rows, one for each peer of every site in a
 * Types.System, and keeps it in step with that system. The constructor wraps the existing peers,
 * subscribes to the system's PeerAdded event, and sorts by the system's uiPeers settings. Each
 * row's Removed and Changed events drive row removal and refresh notices. Close dissolves the rows
 * and drops the PeerAdded subscription.
 */
namespace Table
{
	public class PeerLocal : DevAge.ComponentModel.BoundList<Format.PeerLocal>
	{
		Types.System mSystem;

		public PeerLocal(Types.System aSystem)
			: base(new global::System.Collections.Generic.List<Format.PeerLocal>())
		{
			mSystem = aSystem;
			// Close undoes this subscription through mSystem; until then, each peer the system
			// adds arrives through Add.
			aSystem.PeerAdded += Add;

			foreach (Types.Site vSite in aSystem.SitesByLogID.Values)
				foreach (Types.Peer vPeer in vSite.Peers)
				{
					Format.PeerLocal vFormat = new Format.PeerLocal(vPeer);
					vFormat.Removed += Remove;
					vFormat.Changed += Change;
					mList.Add(vFormat);
				}
			AllowNew = false;
			ApplySort(aSystem.uiPeers.Sort, aSystem.uiPeers.Ascending);
		}

		void Add(Types.Peer aPeer, string aProperty)
		{
			int vIndex;

			Format.PeerLocal vFormat = new Format.PeerLocal(aPeer);
			vFormat.Removed += Remove;
			vFormat.Changed += Change;
			// The index is taken before the append, so it is the new row's position, which is the
			// end of the list until the next sort.
			vIndex = mList.Count;
			mList.Add(vFormat);

			RowAdded(vIndex);
		}

		void Change(Format.PeerLocal aFormat, string aProperty)
		{
			RowChanged(aFormat);
		}

		void Remove(Format.PeerLocal aFormat, string aProperty)
		{
			aFormat.Removed -= Remove;
			aFormat.Changed -= Change;
			RemoveAt(IndexOf(aFormat));
		}

		public override void ApplySort(global::System.ComponentModel.ListSortDescriptionCollection sorts)
		{
			(mList as global::System.Collections.Generic.List<Format.PeerLocal>).Sort((a, b) => 
				{
					foreach (global::System.ComponentModel.ListSortDescription vSort in sorts)
					{
						// A key for which Choose gives null is skipped, and the first key with a
						// nonzero result decides the order; with keys A then B, two peers equal on
						// A are ordered by B.
						global::System.Comparison<Types.Peer> vComparison = Format.Peer.Choose(vSort.PropertyDescriptor.Name);
						if (vComparison != null)
						{
							int vCompare;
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
			OnListChanged(new global::System.ComponentModel.ListChangedEventArgs(global::System.ComponentModel.ListChangedType.Reset, -1));
		}

		public void Close()
		{
			foreach (Format.PeerLocal vFormat in mList)
				vFormat.Dissolve();
			if (mSystem != null)
				mSystem.PeerAdded -= Add;
			mList.Clear();
		}

	}
}
