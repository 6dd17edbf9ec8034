/*
 * Models one tuner radio that belongs to a Store, owns a synchronized collection of VFOs, and
 * reports state changes through callbacks. When the caller runs on a different context than the
 * store, the callbacks are posted to the store's SynchronizationContext; otherwise they run
 * inline. Accept decides whether a VFO may move to a channel: inUse collects the channels the
 * radio's VFOs would hold, and disableInvalid keeps the largest run that fits in the usable
 * bandwidth. candidates and recenter score nearby channels to choose a center frequency. Tuner
 * events are written to a per-radio log in a folder built from Store.Work and LogID.
 */
using System;
using System.ServiceModel.Channels;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;

namespace Types
{
    public class Radio
    {
        /// <summary>
        /// Remove sets this to true before raising Removed, so handlers can already see it.
        /// </summary>
        private bool _deleted = false;
        public bool Deleted
        {
            get { return (_deleted); }
            protected set { _deleted = value; }
        }

        /// <summary>
        /// Set from the container in the constructor and set to null at the end of Remove.
        /// </summary>
        private Store _store;
        public Store Store
        {
            get { return _store; }
            private set { _store = value; }
        }
        public RadioTypes Type { get; set; }
        public string Label { get; set; } = string.Empty;
        public string Model { get; set; } = string.Empty;
        public string Status { get; set; } = string.Empty;
        public USB Port;
        /// <summary>
        /// Serves as the key in Store.Radios and as the folder name under Store.Work.
        /// </summary>
        public uint LogID { get; set; } = 0;
        public bool AutoStart { get; set; } = false;

        /// <summary>
        /// Created in the constructor; the Logging property and the LogLine and Log methods forward
        /// to it.
        /// </summary>
        protected Log log;

        #region Behavior

        /// <summary>
        /// Sample span in hertz; it sets the usable width (Usable * Rate) and the coverage
        /// half-width (5/12 of Rate).
        /// </summary>
        public virtual int Rate { set; get; } = 0;
        public virtual float Warp { get; set; } = 0;
        public virtual long Center { get; set; } = 0;
        public virtual bool Anchor { set; get; } = false;

        protected bool Spike { get; set; } = false;
        /// <summary>
        /// Fraction of Rate that may separate the lowest and highest kept channel; with Rate
        /// 2,400,000 the usable span is 1,680,000 Hz.
        /// </summary>
        protected float Usable { get; set; } = 0.7f;

        public virtual byte VGA { get; set; } = 0;
        public virtual byte LNA { get; set; } = 0;
        public virtual byte Mixer { get; set; } = 0;
        public virtual byte Gain { get; set; } = 0;
        public virtual bool AGC { get; set; } = false;
        public virtual bool AFT { get; set; } = false;
        public virtual bool Q { get; set; } = false;
        //Initial IF frequency is 3.57 MHz
        public virtual long IF { get; set; } = 3570000;
        public virtual byte LP { get; set; } = 0;
        public virtual byte HP { get; set; } = 0;
        public virtual byte Calibrate { get; set; } = 0;
        public Roles Roles { get; set; }

        /// <summary>
        /// In the base class this succeeds only when the requested count already equals VFOs.Count;
        /// derived radios may override it.
        /// </summary>
        public virtual bool setVFOs(byte vfos)
        { return (vfos == VFOs.Count); }

        public bool Active { get; protected set; }
        public List<int> SampleRates { get; set; } = new List<int>();
        public SynchronizedCollection<VFO> VFOs { get; protected set; }

        #endregion

        public UI.Frame Frame => _frame;
        public UI.Info Info => _info;

        public Action<Radio, string> Changed;
        public Action<Radio, string> Removed;
        public Action<VFO, string> VfoAdded;

        public bool Logging
        {
            get { return (log.Logging); }
            set { log.Logging = value; }
        }

        /// <summary>
        /// Posts asynchronously when the store has a context and the caller is on another one;
        /// otherwise Changed runs synchronously on the caller's thread.
        /// </summary>
        public void fireChanged(string reason)
        {
            SynchronizationContext context = Store?.Context;
            if ((SynchronizationContext.Current != context) && (context != null))
            {
                context.Post((obj) =>
                {
                    Changed?.Invoke(this, reason);
                }, this);
            }
            else
                Changed?.Invoke(this, reason);
        }

        /// <summary>
        /// Order matters: Deleted is set and Removed is raised before Store is cleared, because
        /// both the context lookup and Store.Radios need Store.
        /// </summary>
        public void Remove(string reason)
        {
            this.Deleted = true;
            SynchronizationContext context = Store?.Context;
            if ((SynchronizationContext.Current != context) && (context != null))
            {
                context.Post((obj) =>
                {
                    Removed?.Invoke(this, reason);
                }, this);
            }
            else
                Removed?.Invoke(this, reason);

            // Iterates a snapshot so that the collection can change while each VFO is removed.
            foreach (VFO vfo in new List<VFO>(VFOs))
                vfo.Remove(reason);

            Store.Radios.Remove(LogID);
            // A Removed callback posted above may run after this line, when Store is already null.
            Store = null;
        }

        /// <summary>
        /// Uses the same marshalling rule as fireChanged, but for VfoAdded.
        /// </summary>
        public void fireAdded(VFO vfo, string reason)
        {
            SynchronizationContext context = Store?.Context;
            if ((SynchronizationContext.Current != context) && (context != null))
            {
                context.Post((obj) =>
                {
                    VfoAdded?.Invoke(vfo, reason);
                }, this);
            }
            else
                VfoAdded?.Invoke(vfo, reason);
        }

        private readonly UI.Frame _frame = new UI.Frame();
        private readonly UI.Info _info = new UI.Info();

        /// <summary>
        /// Store and LogID must be assigned before log.Folder, because Folder builds its path from
        /// Store.Work and LogID.
        /// </summary>
        public Radio(IContainer container, RadioTypes type, uint id)
        {
            Active = false;
            Store = container.Store;
            Type = type;
            VFOs = new SynchronizedCollection<VFO>();
            Port.description = Port.friendly = Port.mfg = Port.path =
                Port.serial = Port.symbolic = String.Empty;
            Status = string.Empty;
            _frame.Wide = 320;
            _frame.High = 480;
            LogID = id;
            log = new Log(container.Factory, this);
            log.Prefix = "VFO";
            log.Folder = Folder;
        }

        /// <summary>
        /// Does nothing if the radio is already active; the return value tells the caller whether
        /// the radio is running.
        /// </summary>
        public virtual bool Start()
        {
            if (!Active)
            {
                Store.Container.Factory.Journal(this, "Start tuner radio.");
                log.Start();
                Active = true;
                fireChanged("active");
            }

            return Active;
        }
        /// <summary>
        /// Runs unconditionally, so Changed fires even when the radio was already stopped.
        /// </summary>
        public virtual void Stop()
        {
            Active = false;
            fireChanged("active");
            log.Stop();
            Store.Container.Factory.Journal(this, "Stop tuner radio.");
        }

        /// <summary>
        /// Logs the event first, then forwards it to the event's VFO when it has one.
        /// </summary>
        public virtual void Dispatch(TunerEvent detail)
        {
            logDetail(detail);
            detail.VFO?.Dispatch(detail);
        }

        public virtual bool CreateVFO(out VFO vfo)
        {
            vfo = new VFO(this);
            VFOs.Add(vfo);
            return true;
        }

        public virtual void Gather()
        { }

        #region Collision

        /// <summary>
        /// Scores a selection: each enabled non-Signal VFO adds 1, and each enabled Signal VFO adds
        /// the whole list length. With three enabled tuples, one of them Signal, the score is
        /// 3+1+1=5.
        /// </summary>
        private static int chansUsed(List<Tuple> list)
        {
            int used = 0;
            foreach (Tuple tuple in list)
            {
                if (tuple.Enable)
                {
                    if (tuple.vfo.Role != Roles.Signal)
                        used++;
                    else
                        used += list.Count;
                }
            }

            return used;
        }

        /// <summary>
        /// Expects the list sorted by Hertz and returns the distance between its first and last
        /// channel; a single entry or an empty list gives 0.
        /// </summary>
        private static long maxBandwidth(List<Tuple> list)
        {
            if (list.Count > 1)
                return list[list.Count - 1].channel.Hertz -
                    list[0].channel.Hertz;
            else
                return 0;
        }

        /// <summary>
        /// Accepts only frequencies strictly above 54,000,000 Hz and strictly below 940,000,000 Hz.
        /// </summary>
        private bool validFrequency(Channel chan)
        {
            if (chan.Hertz > 54000000)
            {
                if (chan.Hertz < 940000000)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Starts the search with an empty fallback, so the result is empty when nothing qualifies.
        /// </summary>
        private List<Tuple> disableInvalid(List<Tuple> list)
        {
            List<Tuple> target = new List<Tuple>();
            return disableInvalid(list, target);
        }

        /// <summary>
        /// Re-marks every tuple's Enable flag by frequency. With no valid tuple the fallback target
        /// is returned, and with exactly one the whole list is returned unchanged. Otherwise the
        /// list is sorted, and windows are tried from full length down. A window counts only if
        /// both of its ends are enabled, it fits in usable, and it scores higher than the current
        /// target. The loop stops after the first window size that produced an improvement.
        /// </summary>
        private List<Tuple> disableInvalid(List<Tuple> list, List<Tuple> target)
        {
            int enabled = 0;
            foreach (Tuple t in list)
            {
                t.Enable = validFrequency(t.channel);
                if (t.Enable)
                    enabled++;
            }

            if (enabled < 1)
                return target;

            if (enabled == 1)
                return list;

            long usable = (long)(Usable * Rate);
            bool found = false;
            list.Sort(Tuple.compare);
            int count = list.Count;

            while (count > 0)
            {
                // Checked after count was decremented, so no smaller window can displace a winner
                // of the larger size.
                if (found)
                    return target;

                // Example: Rate 2,000,000 gives usable 1,400,000. For channels at 100, 101 and 103
                // MHz, size 3 spans 3 MHz and fails. At size 2, [100,101] spans 1 MHz and wins,
                // while [101,103] spans 2 MHz and fails.
                for (int i = 0; i <= (list.Count - count); i++)
                {
                    if (!list[i].Enable)
                        continue;

                    if (!list[i + count - 1].Enable)
                        continue;

                    var shorter = list.GetRange(i, count);

                    //is shortened list better?
                    if (maxBandwidth(shorter) <= usable)
                    {
                        if (chansUsed(target) < chansUsed(shorter))
                        {
                            target = shorter;
                            found = true;
                        }
                    }
                }

                --count;
            }

            return target;
        }

		/// <summary>
		/// VFOs with the default role are skipped. The given VFO uses the supplied channel when
		/// that channel is non-null. Any other VFO counts only if it has the Signal role, has
		/// Discover set and has a positive Manual frequency. Only tuples with a valid frequency are
		/// returned.
		/// </summary>
		private List<Tuple> inUse(VFO vfo, Channel channel)
		{
			List<Tuple> list = new List<Tuple>();

			foreach (VFO entry in VFOs)
			{
				Tuple tuple = new Tuple();
				tuple.vfo = entry;
				tuple.channel = null;

				if (entry.Role == default(Roles))
					continue;

				if ((entry == vfo) && (channel != null))
				{
					tuple.channel = channel;
				}
				else
				{
					if (entry.Role != Roles.Signal)
						continue;

					if (!entry.Discover)
						continue;

					if (entry.Manual.Hertz <= 0)
						continue;

					tuple.channel = entry.Manual;
				}

				tuple.Enable = validFrequency(tuple.channel);

				if (tuple.Enable)
				{
					list.Add(tuple);
				}
			}

			return list;
		}

		/// <summary>
		/// With hop the baseline is empty, so any fitting placement wins; without hop the baseline
		/// is the VFO's current placement, which the target placement must beat.
		/// </summary>
		public bool Accept(VFO vfo, Channel target, bool hop = false)
        {
            List<Tuple> combined;
            List<Tuple> list;

            if (!hop)
                list = inUse(vfo, vfo.Current);
            else
                list = new List<Tuple>();

            combined = inUse(vfo, target);

            if (!hop)
            {
                if (Active)
                {
                    if (vfo.Current != null)
                    {
                        // While the radio is active, a busy current channel with a lower Rank than
                        // the target blocks the move.
                        if (vfo.Current.Active)
                        {
                            if (vfo.Current.Rank < target.Rank)
                                return false;
                        }
                    }
                }
            }

            //compare as is vs target
            combined = disableInvalid(combined, list);

            foreach (Tuple tuple in combined)
            {
                if (tuple.vfo == vfo)
                {
                    if (tuple.channel.Hertz == target.Hertz)
                        return true;
                }
            }

            return false;
        }

        #endregion

        /// <summary>
        /// A positive channel reference wins. Otherwise the first site channel with a positive
        /// frequency that is not a control channel is used, in the site dictionary's enumeration
        /// order.
        /// </summary>
        public bool GetChannelByRefID(uint channelref,
            uint siteref, out Channel desired)
        {
            desired = null;
            if ((channelref > 0) &&
                (Store.GetChannelByLogID(channelref, out desired)))
                return (true);

            else if ((siteref > 0) &&
                (Store.GetSiteByLogID(siteref, out Site site)))
            {
                foreach (Channel chan in site.Channels.Values)
                {
                    if (chan.Hertz > 0)
                    {
                        if (chan.Control == false)
                        {
                            desired = chan;
                            return (true);
                        }
                    }
                }
            }

            return (false);
        }

        /// <summary>
        /// Example: with Rate 2,400,000, any frequency within 1,000,000 Hz of Center is covered; an
        /// inactive radio covers nothing.
        /// </summary>
        public bool Covers(long hertz)
        {
            if (!Active)
                return (false);

            long distance = Math.Abs(Center - hertz);
            return (distance <= (5f * Rate / 12f));
        }

        /// <summary>
        /// True when any other radio in the same store covers the frequency.
        /// </summary>
        private bool covering(long hertz)
        {
            foreach (Radio radio in Store.Radios.Values)
            {
                if (radio == this)
                    continue;

                if (radio.Covers(hertz))
                    return (true);
            }

            return (false);
        }

        /// <summary>
        /// Each Signal VFO except exclude adds its own channel worth 10 points and the other
        /// channels of that channel's site worth 1 point each. Only channels above 54 MHz are
        /// added. A discovering VFO uses its Manual channel when its frequency differs from the
        /// stored one. The result is sorted by Hertz, which recenter relies on.
        /// </summary>
        public List<Candidate> candidates(bool voice,
            VFO exclude, Candidate include)
        {
            List<Candidate> list;
            list = new List<Candidate>();
            foreach (VFO item in VFOs)
            {
                if (item == exclude)
                    continue;

                if (item.Role != Roles.Signal)
                    continue;

                Channel channel = null;
                if (GetChannelByRefID(
                        item.ChannelRef, item.SiteRef, out channel))
                {
                    if (item.Discover)
                    {
                        // Site siblings are then taken from the site of whichever channel was
                        // chosen here.
                        if (channel.Hertz != item.Manual.Hertz)
                            channel = item.Manual;
                    }

                    foreach (Channel entry in channel.Site.Channels.Values)
                    {
                        if (entry == channel)
                            continue;

                        if (entry.Hertz <= 54000000)
                            continue;

                        Candidate current;
                        current = new Candidate();
                        current.Channel = entry;
                        current.Points = 1;
                        list.Add(current);
                    }
                }
                else
                    channel = item.Manual;

                if (channel == null)
                    continue;

                if (channel.Hertz > 54000000)
                {
                    Candidate cand = new Candidate();
                    cand.Channel = channel;
                    cand.Points = 10;
                    list.Add(cand);
                }
            }

            if (include != null)
                list.Add(include);

            list.Sort((a, b) => Candidate.Compare(a, b));
            return list;
        }

        /// <summary>
        /// Requires the list sorted by ascending Hertz. For each start index it sums the points of
        /// entries within span of that start, keeps the first window with the strictly highest
        /// total, trims the list to that window and sets center.
        /// </summary>
        public bool recenter(List<Radio.Candidate> list, ref long center)
        {
            long span = 5 * Rate / 12;
            int best = 0;
            int lowIndex = 0;
            int minCounter = 0;

            for (int y = 0; y < list.Count; y++)
            {
                long floor = list[y].Channel.Hertz;
                int points = 0;
                int offset;

                for (offset = y; offset < list.Count; offset++)
                {
                    if (list[offset].Channel.Hertz - floor > span)
                        break;

                    points += list[offset].Points;
                }

                // Example: Rate 2,400,000 gives span 1,000,000. For 100.0 MHz (10 points), 100.5
                // MHz (1) and 101.2 MHz (10), the window at index 0 scores 11 and wins. Center
                // becomes 100.25 MHz, and 101.2 MHz is removed.
                int duration = offset - y;
                if (points > best)
                {
                    best = points;
                    lowIndex = y;
                    minCounter = duration;
                }
            }

            if (minCounter > 0)
            {
                if (minCounter == 1)
                {
                    // A lone channel is placed a quarter of Rate below center rather than at it.
                    center = list[lowIndex].Channel.Hertz + (Rate / 4);
                }
                else
                {
                    long low = list[lowIndex].Channel.Hertz;
                    long high = list[lowIndex + minCounter - 1].Channel.Hertz;
                    center = (low + high) / 2;
                }

                if (lowIndex + minCounter < list.Count)
                {
                    list.RemoveRange(lowIndex + minCounter,
                        list.Count - minCounter - lowIndex);
                }

                if (lowIndex > 0)
                {
                    list.RemoveRange(0, lowIndex);
                }
            }
            else
            {
                list.Clear();
                center = 0L;
            }

            return (list.Count > 0);
        }

        public virtual void Scan() { }

        /// <summary>
        /// Frequency interval in which a center could be placed; Spike is the 15 kHz guard kept
        /// beside each channel's bandwidth.
        /// </summary>
        protected struct Gap
        {
            public const long Spike = 15 * 1000L;
            public long Low, High;

            /// <summary>
            /// Returns 0 inside [Low, High], else the distance to the nearer edge: Low 100, High
            /// 200 and center 250 give 50.
            /// </summary>
            public long Distance(long center)
            {
                if (center >= Low)
                {
                    if (center <= High)
                        return 0;
                    else
                        return (center - High);
                }
                else
                    return (Low - center);
            }

            /// <summary>
            /// Clamps the requested center into [Low, High].
            /// </summary>
            public long Center(long center)
            {
                if (center >= Low)
                {
                    if (center <= High)
                        return (center);
                    else
                        return (High);
                }
                else
                    return (Low);
            }

            /// <summary>
            /// An inverted interval (High below Low) is never valid; otherwise the center must lie
            /// closer than wiggle.
            /// </summary>
            public bool Valid(long center, long wiggle)
            {
                if ((High - Low) >= 0)
                {
                    return (Distance(center) < wiggle);
                }

                return (false);
            }

            /// <summary>
            /// Runs from the bottom of the usable span up to the first tuple's channel, less its BW
            /// and Spike; best must be non-empty and sorted by Hertz.
            /// </summary>
            public static Gap Lowest(long center,
                long usable, List<Tuple> best)
            {
                Gap chosen;

                Tuple low = best[0];

                chosen.Low = center - usable / 2;
                chosen.High = low.channel.Hertz - low.channel.BW - Spike;
                return (chosen);
            }

            /// <summary>
            /// Example: left 100,000,000 and right 100,100,000, each with BW 12,500, give Low
            /// 100,027,500 and High 100,072,500.
            /// </summary>
            public static Gap Between(Tuple left, Tuple right)
            {
                Gap chosen;
                chosen.Low = left.channel.Hertz + left.channel.BW + Spike;
                chosen.High = right.channel.Hertz - right.channel.BW - Spike;
                return (chosen);
            }

            /// <summary>
            /// Mirror of Lowest: runs from above the last tuple's channel, plus BW and Spike, up to
            /// the top of the usable span.
            /// </summary>
            public static Gap Highest(long center,
                long usable, List<Tuple> best)
            {
                Gap chosen = new Gap();

                Tuple low = best[best.Count - 1];

                chosen.High = center + usable / 2;
                chosen.Low = low.channel.Hertz + low.channel.BW + Spike;
                return (chosen);
            }
        }

        public class Tuple
        {
            public VFO vfo;
            public Channel channel;
            public bool Enable;
            public long Left, Right;

            #region LINQ

            /// <summary>
            /// Sort comparer used by disableInvalid to order tuples by channel frequency.
            /// </summary>
            public static int compare(Tuple left, Tuple right)
            {
                return (Channel.CompareHertz(left.channel, right.channel));
            }
            #endregion
        }

        /// <summary>
        /// Points weights a channel in recenter; Compare orders by Hertz alone, so equal
        /// frequencies compare as 0.
        /// </summary>
        public class Candidate
        {
            public Channel Channel;
            public int Points;

            public static int Compare(Candidate left, Candidate right)
            {
                if (left.Channel.Hertz < right.Channel.Hertz)
                    return (-1);
                else if (left.Channel.Hertz > right.Channel.Hertz)
                    return (1);

                return (0);
            }
        }
        #region Directory

        /// <summary>
        /// Built anew on each access from Store.Work and LogID with a backslash separator, so it
        /// needs Store to be set.
        /// </summary>
        public DirectoryInfo Folder =>
            new DirectoryInfo(string.Format(
                "{0}\\{1}", this.Store.Work, this.LogID));

        /// <summary>
        /// Month and day are not zero-padded in the name.
        /// </summary>
        private static string filename(DirectoryInfo folder, DateTime date)
        {
            return (string.Format(@"{0}\Q{1}Y{2}M{3}.log",
                folder.FullName, date.Year, date.Month, date.Day));
        }

        /// <summary>
        /// Only Frequency, Center, Drift, Error, Ready and Close produce a line; the action is
        /// right-aligned to 10 characters and the fields are tab-separated.
        /// </summary>
        protected void logDetail(TunerEvent detail)
        {
            if (!log.Logging)
                return;

            Actions action = detail.Action;
            switch (action)
            {
                case Actions.Frequency:
                    LogLine(string.Format("{0,10}\t{1}\t{2}",
                        detail.Action,
                        detail.VFO.DecodePrefix,
                        detail.Value));
                    break;
                case Actions.Center:
                case Actions.Drift:
                    LogLine(string.Format("{0,10}\t{1}", detail.Action, detail.Value));
                    break;
                case Actions.Error:
                case Actions.Ready:
                case Actions.Close:
                    LogLine(string.Format("{0,10}\t{1}",
                        detail.Action,
                        detail.Status));
                    break;
                case Actions.RSSI:
                case Actions.Property:
                case Actions.Status:
                case Actions.Window:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Re-checks Logging so that direct callers also write nothing while logging is off.
        /// </summary>
        protected void LogLine(string text)
        {
            if (!log.Logging)
                return;

            log.WriteLine(text);
        }
        protected void Log(StringBuilder text)
        {
            if (!log.Logging)
                return;

            log.WriteLine(text.ToString());
        }
        #endregion

        /// <summary>
        /// Orders by the Type enum's name, then by Model, using String.Compare's culture-sensitive
        /// ordering.
        /// </summary>
        public static int Compare(Radio left, Radio right)
        {
            int value;

            value = String.Compare(
                left.Type.ToString(), right.Type.ToString());

            if (value == 0)
                value = String.Compare(left.Model, right.Model);

            return (value);
        }
        /// <summary>
        /// Orders by Label, falling back to type and model on ties.
        /// </summary>
        public static int CompareLabel(Radio left, Radio right)
        {
            int value;

            value = String.Compare(
                left.Label, right.Label);

            if (value == 0)
                value = Compare(left, right);

            return (value);
        }
        public static int CompareModel(Radio left, Radio right)
        {
            int value;

            value = String.Compare(left.Model, right.Model);

            if (value == 0)
                value = Compare(left, right);

            return (value);
        }
        /// <summary>
        /// Active radios come first; then Status text, then type and model.
        /// </summary>
        public static int CompareStatus(Radio left, Radio right)
        {
            int value = 0;

            if (left.Active ^ right.Active)
            {
                if (left.Active)
                    return (-1);
                else
                    return (1);
            }

            value = String.Compare(left.Status, right.Status);

            if (value == 0)
                value = Compare(left, right);

            return (value);
        }
    }
}
