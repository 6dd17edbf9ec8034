/*
 * A Group is an Address that can be patched to other groups: each Patch links this group as Super
 * to a subordinate group and carries an Active flag and a Stamp. Dispatch takes a History record
 * and routes the Adds, Drops and DropsAll verbs to Adds and Drops; when a patch's state changed,
 * it sets Last and writes the record to System.Store.Past. The Changed and Removed events are
 * posted to the store's SynchronizationContext when the caller is on another thread, and run
 * inline otherwise. Pair fuses one address's descriptive fields into another and reports
 * differences, with rules that depend on the store's Origin.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Xml.Serialization;
using Extensions;

namespace Types
{
    public class Group : Address
    {
        public Action<Group, string> Changed;
        public Action<Group, string> Removed;
        private Group _super;
        private Annunciators _patched;
        private SynchronizedCollection<Patch> _patches;
        public Group Super { get { return _super; } set { _super = value; } }
        public Annunciators Patched { get { return _patched; } set { _patched = value; } }
        public SynchronizedCollection<Patch> Patches { get { return _patches; } private set { _patches = value; } }
        public Group(System x) : base(x) { Patches = new SynchronizedCollection<Patch>(); }
        /// <summary>
        /// Copies the settings of prototype y into a group with ID x but resets activity: First and
        /// Last go to MinValue, Hits and Mask to zero and Service to Unknown. The group gets its
        /// own empty patch list, so it never shares patches with y.
        /// </summary>
        public Group(uint x, Group y) : base(y.System)
        {
            ID = x;
            Calls = y.Calls;
            Color = y.Color;
            Denials = y.Denials;
            Emergencies = y.Emergencies;
            First = Last = DateTime.MinValue;
            Hits = 0;
            Hide = y.Hide;
            Joins = y.Joins;
            Label = y.Label;
            Lockout = y.Lockout;
            Mask = 0;
            Notes = y.Notes;
            Patched = y.Patched;
            Patches = new SynchronizedCollection<Patch>();
            Rank = y.Rank;
            Service = Services.Unknown;
            Tag = y.Tag;
            Use = y.Use;
        }
        /// <summary>
        /// For the Provides, Restores and Uses verbs the group's Patched annunciators are returned;
        /// every other verb uses the Address rules.
        /// </summary>
        public override Annunciators Announce(History history)
        {
            switch (history.Verb)
            {
            case Verbs.Provides:
            case Verbs.Restores:
            case Verbs.Uses:
                return Patched;
            default:
                return base.Announce(history);
            }
        }

        public void fireChanged(string reason)
        {
            // The context is null when System or Store is null, and then handlers run inline.
            SynchronizationContext context = System?.Store?.Context;

            // A post is made only if a handler is attached at that moment; the handler is read
            // again when the posted callback runs.
            if (SynchronizationContext.Current != context && context != null)
            {
                if (Changed != null)
                    context.Post(_ => Changed?.Invoke(this, reason), this);
            }
            else
                Changed?.Invoke(this, reason);
        }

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

            // Removed is raised or posted before the group is detached, so inline handlers still
            // see System and Super. System is cleared last because the removal from System.Groups
            // and the Origin check both go through it.
            Deleted = true;
            System.Groups.Remove(ID, this);
            Patches.Clear();
            if (System.Store.Origin == default(Origins)) View.Remove(false);
            Super = null;
            this.System = null;
        }

        /// <summary>
        /// Unlike Remove, this raises no event and leaves System.Groups untouched; it closes the
        /// view and clears each patch before emptying the list.
        /// </summary>
        public void Clear()
        {
            Deleted = true;
            View.Close();
            foreach (Patch patch in Patches) patch.Clear();
            Patches.Clear();
            Super = null;
            this.System = null;
        }

        public void Dispatch(VFO vfo, History recent)
        {
            Group target = null;
            bool updated = false;
            switch (recent.Verb)
            {
            case Verbs.Adds:
                target = System.groupByPrototype(recent.Target);
                updated = Adds(recent.Stamp, target);
                break;
            case Verbs.Drops:
                target = System.groupByPrototype(recent.Target);
                updated = Drops(target);
                break;
            case Verbs.DropsAll:
                // The active subordinates are listed first. The same History is then reused as a
                // Drops record with each part's ID as Target, so each drop is handled and logged
                // on its own. The DropsAll record itself is never written, and recent stays a
                // Drops record after the call.
                List<Group> received = activeParts();
                recent.Verb = Verbs.Drops;
                foreach (Group part in received)
                {
                    recent.Target = part.ID;
                    Dispatch(vfo, recent);
                }
                updated = false;
                break;
            default:
                updated = false;
                break;
            }

            // Only a real change in a patch updates Last and is written to the store's history.
            if (updated)
            {
                Last = recent.Stamp;
                System.Store.Past.WriteAsync(vfo, recent);
            }
        }

        /// <summary>
        /// An existing patch to target is reactivated and restamped, and the method returns true
        /// only if that patch was inactive. For example, a repeated Adds on an active patch returns
        /// false, so Dispatch writes nothing. Without an existing patch, a new active one is added,
        /// PatchAdded fires with "added", and the result is true. In both cases target.Super is set
        /// to this group.
        /// </summary>
        public bool Adds(DateTime stamp, Group target)
        {
            Patch changed = null;
            foreach (Patch patch in Patches)
                if (patch.Subord == target)
                {
                    bool activated = !patch.Active;
                    target.Super = this;
                    patch.Active = true;
                    patch.Stamp = stamp;
                    return activated;
                }

            target.Super = this;
            changed = new Patch();
            changed.Active = true;
            changed.Stamp = stamp;
            changed.Super = this;
            changed.Subord = target;
            Patches.Add(changed);

            System.PatchAdded?.Invoke(changed, "added");
            return true;
        }

        public bool Drops(Group target)
        {
            // At most one patch is deactivated per call, the active one to target. The method
            // returns false when there is none.
            foreach (Patch patch in Patches)
                if (patch.Active && patch.Subord == target)
                {
                    patch.Active = false;
                    if (patch.Subord == target)
                    {
                        // The subordinate loses its Super and raises its own Changed before the
                        // patch's Changed handlers run.
                        target.Super = null;
                        target.fireChanged("removed");
                    }
                    patch.Changed?.Invoke(patch, "removed");
                    return true;
                }

            return false;
        }

        /// <summary>
        /// Subordinates that now name another group as Super are skipped, even if their patch here
        /// is still active.
        /// </summary>
        private List<Group> activeParts()
        {
            var parts = new List<Group>();
            foreach (Patch patch in Patches)
                if (patch.Subord.Super == this)
                    if (patch.Active)
                        parts.Add(patch.Subord);

            return parts;
        }

        public void Merge(Group right)
        {
            base.Merge(right);
            // Patched and Super are filled in only where this group has none. Super is resolved by
            // ID through groupByPrototype, so it refers to a group of this group's System rather
            // than right's.
            if (Patched == Annunciators.None) Patched = right.Patched;
            if (Super == null) Super = right.Super == null ? null : System.groupByPrototype(right.Super.ID);
        }

        public static int Compare(Group left, Group right)
        {
            return Address.Compare(left, right);
        }

        public static int CompareTag(Group left, Group right)
        {
            return Address.compareTag(left, right);
        }

        public static int CompareLabel(Group left, Group right)
        {
            return Address.compareLabel(left, right);
        }

        public static int CompareUse(Group left, Group right)
        {
            return Address.compareUse(left, right);
        }

        public static int CompareRank(Group left, Group right)
        {
            return Address.compareRank(left, right);
        }

        public static int CompareColor(Group left, Group right)
        {
            return Address.compareColor(left, right);
        }

        public static int CompareFirst(Group left, Group right)
        {
            return Address.compareFirst(left, right);
        }

        public static int CompareLast(Group left, Group right)
        {
            return Address.compareLast(left, right);
        }

        public static int CompareHits(Group left, Group right)
        {
            return Address.compareHits(left, right);
        }

        /// <summary>
        /// A group without a Super sorts before one with a Super, so left without and right with
        /// returns -1. When both have no Super, or both Supers compare equal, the groups themselves
        /// are compared.
        /// </summary>
        public static int CompareSuper(Group left, Group right)
        {
            if (left.Super == null) return right.Super == null ? Address.Compare(left, right) : -1;
            if (right.Super == null) return 1;
            int i = Compare(left.Super, right.Super);
            return i == 0 ? Address.Compare(left, right) : i;
        }
        public class Pair
        {
            public Group Left;
            public Group Right;
            /// <summary>
            /// Right is fused into Left, so Left is changed as well as compared.
            /// </summary>
            public bool Differences()
            {
                return Differences(Left, Right);
            }

            /// <summary>
            /// The rules for any two addresses; User.Pair follows them too.
            /// </summary>
            internal static bool Differences(Address Left, Address Right)
            {
                // With an RRSOAP origin and Left.Ignore set, nothing is compared or changed. Only
                // strings, Color and Rank count as differences; Color is compared but never
                // copied. Dates and Hits are merged without counting: First takes the earliest set
                // value, Last the latest, and Hits with Left 3 and Right 5 becomes 8 for the
                // default origin or 5 otherwise.
                bool differs = false, c = false;
                Origins origin = Right.System.Store.Origin;
                if (origin == Origins.RRSOAP && Left.Ignore)
                {
                    return false;
                }
                Left.Label = fuse(Left.Label, Right.Label, out c); differs = c;
                Left.Tag = fuse(Left.Tag, Right.Tag, out c); differs |= c;
                Left.Use = fuse(Left.Use, Right.Use, out c); differs |= c;
                Left.Notes = fuse(Left.Notes, Right.Notes, out c); differs |= c;
                if (Left.Color != Right.Color) differs = true;
                if (origin == Origins.RRSOAP) return differs;
                if (Left.Rank != Right.Rank) differs = true;
                if ((Right.First < Left.First || Left.First == DateTime.MinValue) && Right.First != DateTime.MinValue) Left.First = Right.First;
                if (Right.Last > Left.Last) Left.Last = Right.Last;
                if (Left.First == DateTime.MinValue) Left.First = Left.Last;
                if (origin == default(Origins)) Left.Hits += Right.Hits;
                else if (Right.Hits > Left.Hits) Left.Hits = Right.Hits;
                return differs;
            }

            /// <summary>
            /// An empty or "&lt;unset&gt;" right keeps left, and an empty or "&lt;unset&gt;" left
            /// takes right. When both are set, left is kept and differed tells whether they differ:
            /// "A" and "B" give "A" with true, while "&lt;unset&gt;" and "B" give "B" with false.
            /// </summary>
            static private string fuse(string left, string right, out bool differed)
            {
                differed = false;
                if (string.IsNullOrEmpty(right) || right == "<unset>" || right == "<unset>") return left;
                if (string.IsNullOrEmpty(left) || left == "<unset>" || left == "<unset>") return right;
                differed = left != right;
                return left;
            }
        }
    }
}
