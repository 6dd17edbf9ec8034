/*
 * Exposes journal entries as a grid-bindable list. Entries are added only through Add, because
 * AllowNew stops the grid from creating rows.
 */
using System.Collections.Generic;
using DevAge.ComponentModel;

namespace Table
{
    public class Journal : BoundList<Format.Journal>
    {
        private UI.Grid Bind
        {
            get { return bind; }
            set { bind = value; }
        }

        UI.Grid bind;

        public Journal(Types.Store store) : base( new List<Format.Journal>() )
        {
            Bind = store.uiJournal;

            this.AllowNew = false;
        }

        public void Add(Format.Journal journal)
        {
            // Read before appending, so it is the new row's index.
            int i = mList.Count;

            mList.Add(journal);

            base.RowAdded(i);
        }
    }
}
