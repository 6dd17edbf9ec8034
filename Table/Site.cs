/*
 * Keeps a grid-bindable list of formatted site rows in step with one Types.System. The constructor
 * wraps every site already in SitesByLogID and subscribes to SiteAdded for later ones. Each row's
 * own Removed and Changed events drive row removal and change notices. Close detaches from the
 * system and dissolves the rows. Sorting compares the underlying bound objects.
 */
using System;
using System.ComponentModel;
using Types;
using UI;

namespace Table {
    public class Site : DevAge.ComponentModel.BoundList<Format.Site> {
        #region Bindings

        Types.System Bind { get; set; }

        #endregion
        #region Constructors

        public Site(Types.System S)
            : base(new global::System.Collections.Generic.List<Format.Site>()) {
            // Held so Close can unsubscribe from SiteAdded on the same system.
            Bind = S;
            S.SiteAdded += Site_Add;
            foreach (var i in S.SitesByLogID.Values) {
                var s = Format.Factory.Site(i, true, false);
                s.Removed += Site_Remove;
                s.Changed += Site_Change;
                mList.Add(s);
            }
            AllowNew = false;
            // The initial order comes from the system's stored UI sort column and direction.
            ApplySort(S.uiSites.Sort, S.uiSites.Ascending);
        }
        #endregion
        #region Events

        void Site_Add(Types.Site i, string Text) {
            // The count is taken before Add, so it is the new row's index; with 3 rows, the new
            // row is at 3.
            var n = mList.Count;
            var s = Format.Factory.Site(i, true, false);
            s.Removed += Site_Remove;
            s.Changed += Site_Change;
            mList.Add(s);
            RowAdded(n);
        }
        void Site_Change(Format.Site s, string name) {
            RowChanged(s);
        }
        void Site_Remove(Format.Site s, string name) {
            // Both handlers are detached so the removed row no longer calls into this list.
            s.Removed -= Site_Remove;
            s.Changed -= Site_Change;
            RemoveAt(IndexOf(s));
        }
        #endregion

        #region Methods

        #region public

        public void Close() {
            foreach (var i in mList) {
                i.Dissolve();
            }
            Bind.SiteAdded -= Site_Add;
            mList.Clear();
        }
        /// <summary>
        /// Sort keys are tried in order, and the first nonzero result decides; descending keys swap
        /// the arguments. Names that Choose cannot map are skipped, so all-equal or unmapped keys
        /// return 0.
        /// </summary>
        public override void ApplySort(global::System.ComponentModel.ListSortDescriptionCollection sorts) {
            (mList as global::System.Collections.Generic.List<Format.Site>).Sort(delegate (Format.Site X, Format.Site Y) {
                int r = 0;
                foreach (ListSortDescription d in sorts) {
                    var c = Format.Site.Choose(d.PropertyDescriptor.Name);
                    if (c == null) continue;
                    r = (d.SortDirection == ListSortDirection.Ascending) ? c(X.Bind, Y.Bind) : c(Y.Bind, X.Bind);
                    if (r != 0) break;
                }
                return r;
            });
            // A Reset with index -1 tells bound views that the whole list was reordered.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
        #endregion
        #endregion
    }
}
