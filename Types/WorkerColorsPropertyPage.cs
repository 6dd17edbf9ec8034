/*
 * Holds a single-thread work loop built on SynchronizationContext, color-word matching types, a
 * property record and per-page partition counters. Worker runs one loop on a thread-pool thread,
 * and that loop drains a concurrent queue each time an auto-reset event is set. Post queues an
 * item and returns at once; Send blocks on a per-item event unless it is called from the loop's
 * own thread. ColorSet owns a list of ColorWord entries and counts how many of them match a text.
 * Buckets keeps sixteen counters split into two halves, and Page pairs one Buckets with a list of
 * descriptors recorded through Apply.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System;
using System.ServiceModel;

namespace Types
{
    public class Worker : SynchronizationContext
    {
        /// <summary>
        /// Managed id of the thread running Run. Send compares against it to decide whether to run
        /// a callback inline, and Run resets it to 0 when it exits.
        /// </summary>
        int threadId;
        private ConcurrentQueue<WorkItem> queue = new ConcurrentQueue<WorkItem>();
        /// <summary>
        /// Auto-reset, so each Set wakes the loop once. Several Sets before a wake-up collapse into
        /// one pass, which is fine because each pass drains the whole queue.
        /// </summary>
        private EventWaitHandle signal = CreateEvent(false, EventResetMode.AutoReset);
        /// <summary>
        /// 1 means stopped and 0 means running. It starts at 1 so that the first Start can claim
        /// it.
        /// </summary>
        private int stopped = 1;
        public Worker()
        { }
        public bool Start()
        {
            // Only the caller that flips 1 to 0 queues Run, so a second Start while running
            // returns false. Otherwise it returns whatever the thread pool reports.
            if (CompareExchange(ref stopped, 0, 1) == 1)
            {
                return QueueWork(Run, this);
            }
            return false;
        }
        public void Stop(bool complete)
        {
            // Stop queues Shutdown as an ordinary item, so the flag flips only after everything
            // queued ahead of it has run. The complete argument is not read.
            if (stopped == 0)
            {
                Enqueue(Shutdown, this);
            }
        }
        private void Shutdown(object state)
        {
            // Exchange makes sure only the first Shutdown item that sees 0 releases waiters; later
            // Shutdown items do nothing.
            if (Exchange(ref stopped, 1) == 0)
            {
                // Enumerates a snapshot of the items still queued without removing them, and sets
                // the handles of Send waiters among them. Those callers return early, while their
                // callbacks still run in the drain that follows in Run.
                using (var enumerator = queue.Take(queue.Count).GetEnumerator())
                {
                    while (MoveNext(enumerator))
                    {
                        var handle = enumerator.Current.Handle;
                        if (handle == null)
                            continue;
                        SetEvent(handle);
                    }
                }
            }
        }
        private WorkItem Enqueue(SendOrPostCallback callback, object state, bool wait = false)
        {
            // With wait set, the item gets a manual-reset handle that Send blocks on; posted items
            // keep a null handle.
            var item = new WorkItem(state, callback, wait);
            queue.Enqueue(item);
            SetSignal(signal);
            return item;
        }
        public override void Post(SendOrPostCallback callback, object context)
        {
            Enqueue(callback, context);
        }
        public override void Send(SendOrPostCallback callback, object context)
        {
            // On the loop's own thread the callback runs inline, because queuing and then waiting
            // there would block the only thread that could run the item.
            if (ThreadId(CurrentThread()) == threadId)
            {
                if (callback != null)
                    callback(context);
                return;
            }
            // Returns once Run has executed the item or Shutdown has released it. Run swallows
            // callback exceptions, so Send cannot tell whether the callback succeeded.
            WaitFor(Enqueue(callback, context, true).Handle);
        }
        private IEnumerable<WorkItem> Dequeue(int count)
        {
            WorkItem item;
            // Stops after count items or when the queue is empty, whichever comes first. It is
            // lazy, so items are removed only as they are enumerated.
            for (var i = 0; i < count && queue.TryDequeue(out item); i++)
                yield return item;
        }
        private void Run(object state)
        {
            // Get the managed thread id
            threadId = ThreadId(CurrentThread());
            // WaitOne with no timeout returns true, so in practice the loop exits only through the
            // stopped check below.
            while (WaitFor(signal))
            {
                // Takes one item at a time and rechecks Count, so items queued by callbacks during
                // a pass run in that same pass.
                while (queue.Count > 0)
                {
                    using (var enumerator = Dequeue(1).GetEnumerator())
                    {
                        while (MoveNext(enumerator))
                        {
                            var item = enumerator.Current;
                            try
                            {
                                // Exceptions are caught and dropped so the loop keeps running and
                                // the item's waiter is still released below.
                                item.Callback(item.State);
                            }
                            catch (Exception)
                            {
                            }
                            var handle = item.Handle;
                            if (handle == null)
                                continue;
                            SetEvent(handle);
                        }
                    }
                }
                // Checked only after the queue is empty, so a Shutdown item lets every item queued
                // behind it finish first.
                if (stopped == 1)
                {
                    threadId = 0;
                    return;
                }
            }
            threadId = 0;
        }
        internal static EventWaitHandle CreateEvent(bool initialState, EventResetMode mode)
        {
            return new EventWaitHandle(initialState, mode);
        }
        internal static int CompareExchange(ref int location, int value, int comparand)
        {
            return Interlocked.CompareExchange(ref location, value, comparand);
        }
        internal static bool QueueWork(WaitCallback callback, object state)
        {
            return ThreadPool.QueueUserWorkItem(callback, state);
        }
        internal static int Exchange(ref int location, int value)
        {
            return Interlocked.Exchange(ref location, value);
        }
        internal static bool SetEvent(EventWaitHandle handle)
        {
            return handle.Set();
        }
        internal static bool MoveNext(global::System.Collections.IEnumerator enumerator)
        {
            return enumerator.MoveNext();
        }
        internal static void Dispose(global::System.IDisposable disposable)
        {
            disposable.Dispose();
        }
        internal static bool SetSignal(EventWaitHandle handle)
        {
            return handle.Set();
        }
        internal static Thread CurrentThread()
        {
            return Thread.CurrentThread;
        }
        internal static int ThreadId(Thread thread)
        {
            return thread.ManagedThreadId;
        }
        internal static bool WaitFor(WaitHandle handle)
        {
            return handle.WaitOne();
        }
        /// <summary>
        /// Handle is null for posted items. A manual-reset event stays signaled, so a Send that
        /// reaches WaitOne after the loop has already set the event does not block.
        /// </summary>
        private class WorkItem
        {
            public object State;
            public SendOrPostCallback Callback;
            public EventWaitHandle Handle;
            public WorkItem(object state, SendOrPostCallback callback, bool wait = false)
            {
                State = state;
                Callback = callback;
                if (wait)
                    Handle = CreateEvent(false, EventResetMode.ManualReset);
            }
            internal static EventWaitHandle CreateEvent(bool initialState, EventResetMode mode)
            {
                return new EventWaitHandle(initialState, mode);
            }
        }
    }
    public class ColorWord
    {
        string word;
        bool caseMatch;
        ColorSet set;
        public Action<ColorWord, string> Changed;
        public Action<ColorWord, string> Removed;
        public string Word
        {
            get { return word; }
            set { word = value; }
        }
        public bool CaseMatch
        {
            get { return caseMatch; }
            set { caseMatch = value; }
        }
        public ColorSet Set
        {
            get { return set; }
            private set { set = value; }
        }
        public ColorWord(ColorSet set)
        {
            Set = set;
            CaseMatch = false;
        }
        /// <summary>
        /// An empty Word never matches. With CaseMatch set this is a plain Contains; otherwise it
        /// tries each start position and compares char.ToUpper of both characters. For example,
        /// Word "ab" in "xAB" fails at start 0 ('X' vs 'A') and matches at start 1. A null Word or
        /// text throws in TextLength.
        /// </summary>
        public bool Eval(string text)
        {
            var start = 0;
            bool match = default(bool);
            var index = 0;
            if (TextLength(Word) == 0)
                return false;
            if (CaseMatch)
                return TextContains(text, Word);
            // When Word is longer than text, the loop bound would be negative and the loop would
            // not run, so this check only returns early.
            if (TextLength(Word) > TextLength(text))
                return false;
            for (start = 0; start <= TextLength(text) - TextLength(Word); start++)
            {
                match = false;
                for (index = 0; index < TextLength(Word); index++)
                {
                    match = char.ToUpper(CharAt(text, start + index)) == char.ToUpper(CharAt(Word, index));
                    if (!match)
                        break;
                }
                if (match)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Removes from the owner's list first and then raises Removed with the reason. List.Remove
        /// compares by reference here and drops only the first occurrence.
        /// </summary>
        public void Remove(string reason)
        {
            Set.Words.Remove(this);
            Removed?.Invoke(this, reason);
        }
        /// <summary>
        /// Orders by Word using culture-sensitive CompareTo. On a tie, the entry without CaseMatch
        /// sorts first; for example, two "red" entries give -1 when only the right one has
        /// CaseMatch.
        /// </summary>
        public static int Compare(ColorWord left, ColorWord right)
        {
            var result = CompareText(left.Word, right.Word);
            if (result == 0)
            {
                if (left.CaseMatch && !right.CaseMatch)
                    result = 1;
                else if (!left.CaseMatch && right.CaseMatch)
                    result = -1;
            }
            return result;
        }
        internal static int TextLength(string text)
        {
            return text.Length;
        }
        internal static bool TextContains(string text, string value)
        {
            return text.Contains(value);
        }
        internal static char CharAt(string text, int index)
        {
            return text[index];
        }
        internal static int CompareText(string left, string right)
        {
            return left.CompareTo(right);
        }
    }
    public class ColorSet
    {
        Store store;
        string label;
        int color;
        List<ColorWord> words;
        public Action<ColorWord, string> WordAdded;
        public Store Store
        {
            get { return store; }
            private set { store = value; }
        }
        public string Label
        {
            get { return label; }
            set { label = value; }
        }
        public int Color
        { get { return color; } set { color = value; } }
        public List<ColorWord> Words
        {
            get { return words; }
            private set { words = value; }
        }
        public ColorSet(Store store)
        {
            Words = new List<ColorWord>();
            Store = store;
        }
        /// <summary>
        /// Counts matching words, not occurrences: a word that appears three times in the text adds
        /// one.
        /// </summary>
        public int Eval(string text)
        {
            var count = 0;
            using (var enumerator = Words.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Eval(text))
                        count++;
                }
            }
            return count;
        }
    }
    public class Property
    {
        public string Section;
        public string Label;
        public string Description;
        public string Value;
        /// <summary>
        /// Orders by Label only. string.Compare accepts nulls and sorts null before any string.
        /// </summary>
        public static int Compare(Property left, Property right)
        {
            return CompareText(left.Label, right.Label);
        }
        internal static int CompareText(string left, string right)
        {
            return string.Compare(left, right);
        }
    }
    public class Buckets
    {
        /// <summary>
        /// Indices 0-7 count every Apply per partition value; indices 8-15 count, per partition
        /// value, only the Applies made with hide.
        /// </summary>
        public long[] Counters = new long[Parts];
        const byte Half = 8;
        public Buckets()
        { }
        public Buckets(Buckets source)
        { source.CopyTo(this); }
        public const byte Parts = 16; // Half * 2
        /// <summary>
        /// Bit i of filter selects counter i of one half. For example, filter 0b101 sums
        /// Counters[0] and Counters[2] without hide, and Counters[8] and Counters[10] with hide.
        /// </summary>
        public long Count(byte filter, bool hide)
        {
            byte end = default(byte);
            byte mask = default(byte);
            byte index = default(byte);
            var total = 0L;
            end = hide ? Parts : Half;
            mask = 1;
            index = hide ? Half : (byte)0;
            while (index < end)
            {
                if ((filter & mask) != 0)
                    total += this.Counters[index];
                mask = (byte)(mask << 1);
                index++;
            }
            return total;
        }
        public long Count(Span span)
        {
            return Count(span.Filter, span.Hide);
        }
        public void Zero()
        {
            var index = (byte)0;
            while (index < Parts)
            {
                this.Counters[index] = 0;
                index++;
            }
        }
        public void CopyTo(Buckets copy)
        {
            var index = (byte)0;
            while (index < Parts)
            {
                copy.Counters[index] = this.Counters[index];
                index++;
            }
        }
        /// <summary>
        /// The partition value cast to byte must be below Half. Otherwise, index + Half runs past
        /// Parts when hide is set, and values of 16 or more fail even without hide.
        /// </summary>
        public void Apply(Partition part, bool hide)
        {
            var index = (byte)part;
            // Interlocked keeps concurrent Apply calls from losing counts. Zero and CopyTo are
            // plain writes and are not atomic across the array.
            Increment(ref this.Counters[index]);
            if (hide)
                Increment(ref this.Counters[index + Half]);
        }
        /// <summary>
        /// Because every Apply bumps the low half, Total counts all Applies, hidden ones included.
        /// </summary>
        public long Total
        {
            get
            {
                byte index = default(byte);
                var total = 0L;
                index = 0;
                while (index < Half)
                {
                    total += this.Counters[index];
                    index++;
                }
                return total;
            }
        }
        /// <summary>
        /// Sums only the high half, which is the number of Applies made with hide.
        /// </summary>
        public long Hide()
        {
            byte index = default(byte);
            var total = 0L;
            index = Half;
            while (index < Parts)
            {
                total += this.Counters[index];
                index++;
            }
            return total;
        }
        internal static long Increment(ref long location)
        {
            return Interlocked.Increment(ref location);
        }
    }
    public class Page
    {
        long number;
        public const byte Parts = Buckets.Parts;
        public long Number
        {
            get { return number; }
            set { number = value; }
        }
        public Buckets Buckets
        {
            get { return buckets; }
            private set { buckets = value; }
        }
        Buckets buckets = new Buckets();
        public SynchronizedCollection<Descriptor> Descriptors
        {
            get { return descriptors; }
            private set { descriptors = value; }
        }
        SynchronizedCollection<Descriptor> descriptors = new SynchronizedCollection<Descriptor>();
        public Page()
        { }
        /// <summary>
        /// Copies the counters into a new Buckets and the descriptors into a new collection with
        /// its own lock object, so later Apply calls on one page do not affect the other.
        /// </summary>
        public Page(Page source)
        {
            Number = source.Number;
            Buckets = new Buckets(source.Buckets);
            Descriptors = new SynchronizedCollection<Descriptor>(new object(), source.Descriptors);
        }
        /// <summary>
        /// The descriptor is added before the counters change, so a concurrent reader can briefly
        /// see a descriptor whose count is not yet included.
        /// </summary>
        public void Apply(long row, Partition part, bool hide)
        {
            var descriptor = default(Descriptor);
            descriptor.Row = row;
            descriptor.Part = part;
            descriptor.Hide = hide;
            Descriptors.Add(descriptor);
            this.Buckets.Apply(part, hide);
        }
        /// <summary>
        /// Resets the counters and empties the descriptor list, so Total and Descriptors agree
        /// again at zero.
        /// </summary>
        public void Zero()
        {
            this.Buckets.Zero();
            this.Descriptors.Clear();
        }
        public long Total
        {
            get
            {
                return this.Buckets.Total;
            }
        }
    }
}
