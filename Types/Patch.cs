/*
 * Tracks a patch between a Super and a Subord Group, with an active flag, a time stamp and two
 * handler fields. Remove passes the reason to Removed on the Super group's store synchronization
 * context. It then detaches both handlers and marks the patch deleted. The static comparers order
 * patches for sorting.
 */
namespace Types
{
    using global::System;
    using global::System.Threading;

    public class Patch
    {
        bool deleted;
        DateTime stamp;
        Group super;
        Group subord;
        bool active;
        public Action<Patch, string> Changed;
        public Action<Patch, string> Removed;
        public bool Deleted { get { return deleted; } private set { deleted = value; } }
        public DateTime Stamp { get { return stamp; } set { stamp = value; } }
        public Group Super { get { return super; } set { super = value; } }
        public Group Subord { get { return subord; } set { subord = value; } }
        public bool Active { get { return active; } set { active = value; } }
        public void Remove(string reason)
        {
            // Already on that context, so handlers run at once; when Super is null or the store
            // has no context, there is nothing to post to and this branch is taken too.
            SynchronizationContext target = Super?.System.Store.Context;
            if (current() == target || target == null)
            {
                Removed?.Invoke(this, reason);
            }
            else if (Removed != null)
            {
                // Taken into a local because the field is cleared below, after which a posted
                // callback that read the field would find null.
                Action<Patch, string> removed = Removed;
                SynchronizationContext context = Super.System.Store.Context;
                SendOrPostCallback proc = delegate (object x)
                {
                    removed(this, reason);
                };
                // Post does not wait, so the handler may run after Deleted is true.
                post(context, proc, this);
            }
            Removed = null;
            Changed = null;
            Deleted = true;
        }
        /// <summary>
        /// Raises no event and keeps the handlers; a later Remove finds Super null and calls
        /// Removed directly.
        /// </summary>
        public void Clear()
        {
            Deleted = true;
            Super = null;
            Subord = null;
        }
        /// <summary>
        /// Inactive sorts before active: with left inactive and right active the result is -1. Ties
        /// on Active fall back to CompareSuper.
        /// </summary>
        public static int CompareActive(Patch left, Patch right)
        {
            if (left.Active == right.Active)
                return CompareSuper(left, right);
            if (left.Active)
                return 1; return -1;
        }
        public static int CompareSuper(Patch left, Patch right)
        {
            return Group.Compare(left.Super, right.Super);
        }
        public static int CompareSubordinate(Patch left, Patch right)
        {
            return Group.Compare(left.Subord, right.Subord);
        }
        internal static SynchronizationContext current()
        {
            return SynchronizationContext.Current;
        }
        internal static void post(SynchronizationContext context, SendOrPostCallback proc, object state)
        {
            context.Post(proc, state);
        }
    }
}
