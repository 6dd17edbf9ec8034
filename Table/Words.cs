/*
 * Keeps a bindable list of Format.ColorWord rows in step with a color set's words. Each word gets
 * a wrapper whose PropertyChanged and Removed events update or drop its row. Close detaches from
 * both the set and the rows, then empties the list.
 */
using Format;
using Types;
using DevAge.ComponentModel;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using UI;

namespace Table
{
    public class Words : BoundList<Format.ColorWord>
    {
        public Words(Types.ColorSet bind) : base(new List<Format.ColorWord>())
        {
            Bind = bind;

            // Subscribing before the loop means words added during it are not missed.
            bind.WordAdded += bind_WordAdded;

            foreach (var word in bind.Words)
            {
                // Existing words take the same path as words added later, so each one gets its
                // handlers and a RowAdded notice.
                bind_WordAdded(word, "");
            }

            this.AllowNew = false;
        }

        void Removed(Format.ColorWord flat, string s)
        {
            flat.Removed -= Removed;
            flat.PropertyChanged -= PropertyChanged;

            this.RemoveAt(this.IndexOf(flat));
        }

        void bind_WordAdded(Types.ColorWord word, string s)
        {
            var flat = new Format.ColorWord(word);

            flat.Removed += Removed;
            flat.PropertyChanged += PropertyChanged;

            // With 2 rows, i is 2, and RowAdded(2) matches the slot just filled.
            int i = mList.Count;
            mList.Add(flat);

            this.RowAdded(i);
        }

        public Types.ColorSet Bind;

        void PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.RowChanged(sender as Format.ColorWord);
        }

        public void Close()
        {
            // The items' own handlers are detached before clearing, so they no longer call back into
            // this list.
            Bind.WordAdded -= bind_WordAdded;
            foreach (var flat in mList)
            {
                flat.Removed -= Removed;
                flat.PropertyChanged -= PropertyChanged;
            }
            mList.Clear();
        }
    }
}
