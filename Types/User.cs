/*
 * Holds a radio unit's state and routes each history verb to its login or message annunciator.
 * Changed and Removed handlers run on the store's synchronization context. Remove notifies
 * handlers first, then takes the unit out of its system's Users and clears its links. The static
 * comparers delegate to Address, except CompareGroup, which orders by group before the unit
 * itself.
 */
using System;
using System.Threading;
using Extensions;

namespace Types
{
    /// <summary>
    /// A radio unit: its affiliated and regrouped talk groups, its status, and where it was last
    /// heard.
    /// </summary>
    public class User : Address
    {
        public Action<User, string> Changed;
        public Action<User, string> Removed;
        public Group Group { get; set; }
        public Group Regroup { get; set; }
        public Statuses Status { get; set; }
        public Annunciators Logins { get; set; }
        public Annunciators Messages { get; set; }
        public Site Site { get; set; }
        public User(System x) : base(x) { }
        /// <summary>
        /// Copies the source user's descriptive and counter fields under a new ID. Group, Regroup,
        /// Site and Status are not copied, so the new user starts unaffiliated and with no site.
        /// </summary>
        public User(uint x, User y) : base(y.System)
        {
            ID = x;
            Calls = y.Calls;
            Color = y.Color;
            Denials = y.Denials;
            Emergencies = y.Emergencies;
            Hide = y.Hide;
            Joins = y.Joins;
            Label = y.Label;
            Lockout = y.Lockout;
            Logins = y.Logins;
            Messages = y.Messages;
            Notes = y.Notes;
            Rank = y.Rank;
            Tag = y.Tag;
            Use = y.Use;
        }
        /// <summary>
        /// Login and logout go to Logins, the message and page verbs go to Messages, and any other
        /// verb falls back to the Address rule.
        /// </summary>
        public override Annunciators Announce(History history)
        {
            switch (history.Verb)
            {
            case Verbs.Login:
            case Verbs.Logout:
                return Logins;
            case Verbs.MessageUser:
            case Verbs.MessageGroup:
            case Verbs.Page:
            case Verbs.PageAck:
                return Messages;
            default:
                return base.Announce(history);
            }
        }

        public void fireChanged(string reason)
        {
            // Same rule as Group.fireChanged: handlers run on the store's context.
            SynchronizationContext context = System?.Store?.Context;
            if (SynchronizationContext.Current != context && context != null)
            {
                // Nothing is posted when no handler is attached at call time. The posted lambda
                // checks Changed again, so a handler removed before it runs is not called.
                if (Changed != null)
                    context.Post(_ => Changed?.Invoke(this, reason), this);
            }
            else
                Changed?.Invoke(this, reason);
        }

        /// <summary>
        /// Handlers are notified before the user is marked deleted and detached. When posted, they
        /// run later and find System already null.
        /// </summary>
        public void Remove(string reason)
        {
            SynchronizationContext context = System?.Store?.Context;
            if (SynchronizationContext.Current != context && context != null)
            {
                if (Removed != null)
                    context.Post(_ => Removed?.Invoke(this, reason), this);
            }
            else
                Removed?.Invoke(this, reason);

            Deleted = true;
            System.Users.Remove(ID, this);
            // The view is removed only when the store's Origin has its default value.
            if (System.Store.Origin == default(Origins)) View.Remove(false);
            Group = Regroup = null;
            Site = null;
            // System is cleared last because the Users removal and the Origin check above still
            // read it.
            this.System = null;
        }

        /// <summary>
        /// Unlike Remove, this fires no Removed event, leaves the entry in System.Users, and closes
        /// the view instead of removing it.
        /// </summary>
        public void Clear()
        {
            Deleted = true;
            View.Close();
            Group = Regroup = null;
            Site = null;
            this.System = null;
        }

        public static int CompareTag(User left, User right) { return Address.compareTag(left, right); }
        public static int CompareLabel(User left, User right) { return Address.compareLabel(left, right); }
        public static int CompareUse(User left, User right) { return Address.compareUse(left, right); }
        public static int CompareRank(User left, User right) { return Address.compareRank(left, right); }
        public static int CompareColor(User left, User right) { return Address.compareColor(left, right); }
        public static int CompareFirst(User left, User right) { return Address.compareFirst(left, right); }
        public static int CompareLast(User left, User right) { return Address.compareLast(left, right); }
        public static int CompareHits(User left, User right) { return Address.compareHits(left, right); }

        public static int CompareGroup(User left, User right)
        {
            // Users without a group sort first; ties fall back to Address.Compare.
            if (left.Group == null) return right.Group == null ? Address.Compare(left, right) : -1;
            if (right.Group == null) return 1;
            int i = Address.Compare(left.Group, right.Group);
            return i == 0 ? Address.Compare(left, right) : i;
        }

        /// <summary>
        /// Holds two users to be compared. Differences passes them to the group pair rule.
        /// </summary>
        public class Pair
        {
            public User Left;
            public User Right;
            /// <summary>
            /// Same rules as Group.Pair.Differences.
            /// </summary>
            public bool Differences()
            {
                return Group.Pair.Differences(Left, Right);
            }
        }
    }
}
