/*
 * Defines plain data types: serial port settings, a time-stamped cursor, and a Span that carries a
 * page number, forward and reverse cursors, a history list and a set of per-partition switches.
 * Span folds its partition switches into a byte mask through Filter, and Pass tests one partition
 * against that mask. Hide can veto items that the caller marks as hideable. Copying a Span carries
 * over its settings and page but starts it with fresh cursors and an empty history.
 */
using System;
using System.Collections.Generic;

namespace Types
{
    /// <summary>
    /// Serial line settings held as a value type; a default instance has a null Port and zero in
    /// every numeric setting, so callers must fill each property themselves.
    /// </summary>
    public struct Serial
    {
        byte
            bits;
        Parities
            parity;
        string
            port;
        int
            rate;
        byte
            stop;

        public byte Bits { get => bits; set => bits = value; }

        public Parities Parity { get => parity; set => parity = value; }

        public string Port { get => port; set => port = value; }

        public int Rate { get => rate; set => rate = value; }

        public byte Stop { get => stop; set => stop = value; }
    }

    /// <summary>
    /// A position marker: Stamp is the time it refers to, while Index and Row start at zero when it
    /// is created.
    /// </summary>
    public class Cursor
    {
        public DateTime Stamp;
        public long Index;
        public long Row;
        public Cursor(DateTime x)
        {
            Stamp = x;
            Index = 0;
            Row = 0;
        }
    }

    public class Span
    {
        public int Page;
        public Cursor Forward;
        public Cursor Reverse;
        public List<History>
            History;
        /// <summary>
        /// Rebuilds the mask on every read. Each enabled switch sets the bit whose position is its
        /// Partition value, so with only Joins and User on, just those two bits are set and every
        /// other bit is zero.
        /// </summary>
        public byte Filter
        {
            get
            {
                byte x = 0;

                if (Data) x |= 1 << (int)Partition.Data;
                if (Denials) x |= 1 << (int)Partition.Denials;
                if (Group) x |= 1 << (int)Partition.Group;
                if (Joins) x |= 1 << (int)Partition.Joins;
                if (Pages) x |= 1 << (int)Partition.Pages;
                if (Patches) x |= 1 << (int)Partition.Patches;
                if (Secure) x |= 1 << (int)Partition.Secure;
                if (User) x |= 1 << (int)Partition.User;

                return x;
            }
        }

        public bool Ascending
        {
            get
            {
                return ascending;
            }

            set
            {
                ascending = value;
            }
        }

        public bool Joins
        {
            get
            {
                return joins;
            }

            set
            {
                joins = value;
            }
        }

        public bool Group
        {
            get
            {
                return group;
            }

            set
            {
                group = value;
            }
        }

        public bool User
        {
            get
            {
                return user;
            }

            set
            {
                user = value;
            }
        }

        public bool Data
        {
            get
            {
                return data;
            }

            set
            {
                data = value;
            }
        }

        public bool Secure
        {
            get
            {
                return secure;
            }

            set
            {
                secure = value;
            }
        }

        public bool Denials
        {
            get
            {
                return denials;
            }

            set
            {
                denials = value;
            }
        }

        public bool Pages
        {
            get
            {
                return pages;
            }

            set
            {
                pages = value;
            }
        }

        public bool Patches
        {
            get
            {
                return patches;
            }

            set
            {
                patches = value;
            }
        }

        public bool Hide
        {
            get
            {
                return hide;
            }

            set
            {
                hide = value;
            }
        }

        public bool Scroll
        {
            get
            {
                return scroll;
            }

            set
            {
                scroll = value;
            }
        }

        /// <summary>
        /// By default every partition switch is on, order is ascending, scrolling is on and hiding
        /// is off.
        /// </summary>
        bool
            ascending = true;
        bool
            joins = true,
            group = true,
            user = true,
            data = true,
            secure = true,
            denials = true,
            pages = true,
            patches = true,
            hide = false,
            scroll = true;

        public Span()
        {
            // Forward starts at the earliest possible time and Reverse at the latest, so together
            // they bracket the whole range until they are moved.
            Forward = new Cursor(DateTime.MinValue);
            Reverse = new Cursor(DateTime.MaxValue);
            History = new List<History>();
        }

        /// <summary>
        /// Copies the page and every switch from x, but not its cursors or history. The copy gets
        /// new cursors and its own empty list, so adding history to it leaves x's list unchanged.
        /// </summary>
        public Span(Span x)
        {
            Ascending = x.Ascending;
            Data = x.Data;
            Denials = x.Denials;
            Forward = new Cursor(DateTime.MinValue);
            Group = x.Group;
            Hide = x.Hide;
            History = new List<History>();
            Joins = x.Joins;
            Page = x.Page;
            Pages = x.Pages;
            Patches = x.Patches;
            Reverse = new Cursor(DateTime.MaxValue);
            Secure = x.Secure;
            User = x.User;
            Scroll = x.Scroll;
        }

        /// <summary>
        /// Returns false for a hideable item whenever Hide is on, whatever the mask says. Otherwise
        /// it passes only if part's bit is set in Filter; for example, with Data switched off,
        /// Pass(Partition.Data, false) returns false.
        /// </summary>
        public bool Pass(Partition part, bool hide)
        {
            if (Hide && hide) return false;
            else return (((byte)1 << (byte)part) & Filter) != 0;
        }
    }
}
