/*
 * Records voice calls to audio files, keyed by the id that Start draws from the system store.
 * Start registers a Recording for each qualifying Analog or P25P1 channel, and the Write overloads
 * buffer raw cells or PCM samples into it. Link attaches a row number to a recording. Last, Stop
 * and the arrival of a newer call's cell mark older recordings as stopped. Once a recording both
 * has a row and is stopped, it removes itself from the shared dictionary, and a thread-pool task
 * writes its cells to a path that the store builds from the system and the row.
 */
using System.Collections.Generic;
using System.Threading;
using System.Collections.Concurrent;
using System.IO;

namespace Types
{
    public class Recorder
    {
        private VFO vfo;
        public VFO VFO { get { return vfo; } private set { vfo = value; } }

        /// <summary>
        /// Open recordings keyed by JukeboxID; the nested Recording class removes its own entry
        /// here when it finishes, so this map is shared across threads.
        /// </summary>
        private ConcurrentDictionary<long, Recording> recordings = new ConcurrentDictionary<long, Recording>();

        public Recorder(VFO x)
        {
            VFO = x;
        }

        /// <summary>
        /// Creates a recording only when the VFO records voice, the service is Analog or P25P1, and
        /// neither the channel, its site nor its system is a placebo.
        /// </summary>
        public void Start(Channel channel)
        {
            // Cleared first so that a channel skipped by the checks below keeps no id from an
            // earlier call.
            channel.JukeboxID = 0;

            if (!VFO.Record || VFO.Role != Roles.Voice) return;

            if (channel.Service != Services.Analog && channel.Service != Services.P25P1) return;

            if (channel.Placebo || channel.Site.Placebo || channel.Site.System.Placebo) return;

            channel.JukeboxID = channel.Site.System.Store.NextAudio;

            Recording recorder = new Recording(this, channel);

            // If the id is already present, TryAdd keeps the existing entry and this new Recording
            // is dropped.
            recordings.TryAdd(channel.JukeboxID, recorder);

            last = channel.JukeboxID;
        }

        /// <summary>
        /// Id of the newest recording that Start created; the public Stop uses it as the bound for
        /// stopping everything.
        /// </summary>
        private long last;

        /// <summary>
        /// Marks every recording whose key is strictly below the ceiling as stopped. It loops over
        /// a snapshot taken with ToArray, because Stopped may remove entries while the loop runs.
        /// </summary>
        private void Stop(long correlation_ceiling)
        {
            var a = recordings.ToArray();
            for (int i = 0; i < a.Length; i++)
            {
                var kv = a[i];
                if (kv.Key < correlation_ceiling)
                {
                    kv.Value.Stopped();
                }
            }
        }

        /// <summary>
        /// A cell for call 7 marks calls 5 and 6 as stopped but leaves 7 open, so audio arriving
        /// for a newer call closes the older ones.
        /// </summary>
        public void Write(long correlation, byte[] cell)
        {
            if (VFO.Record && VFO.Role == Roles.Voice)
            {
                Recording recorder;
                if (recordings.TryGetValue(correlation, out recorder))
                {
                    // The cell is added on the caller's thread, so cells keep their order; only the
                    // stopping runs on the thread pool, so the caller is not blocked.
                    recorder.Write(cell);

                    ThreadPool.QueueUserWorkItem(state =>
                    {
                        Stop(correlation);
                    });
                }
            }
        }

        /// <summary>
        /// Only Analog recordings take PCM samples; for other services the samples are dropped.
        /// </summary>
        public void Write(long correlation, int rate, short[] audio, byte channel, byte channels)
        {
            if (VFO.Record && VFO.Role == Roles.Voice)
            {
                Recording recorder;
                if (recordings.TryGetValue(correlation, out recorder))
                {
                    if (recorder.Service == Services.Analog)
                    {
                        recorder.Write(rate, audio, channel, channels);
                    }
                }
            }
        }

        public void Write(long correlation, int rate, double[] audio, byte channel, byte channels)
        {
            if (VFO.Record && VFO.Role == Roles.Voice)
            {
                Recording recorder;
                if (recordings.TryGetValue(correlation, out recorder))
                {
                    if (recorder.Service == Services.Analog)
                    {
                        recorder.Write(rate, audio, channel, channels);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when no open recording has this id, for example when it was never started
        /// or has already been written out.
        /// </summary>
        public bool Link(long correlation, long row)
        {
            Recording recorder;
            if (recordings.TryGetValue(correlation, out recorder))
            {
                recorder.Row(row);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Adding one turns the exclusive ceiling into an inclusive one: correlation 7 gives a
        /// ceiling of 8, which stops 7 and every lower id.
        /// </summary>
        public void Last(long correlation)
        {
            var correlation_ceiling = correlation + 1;
            Stop(correlation_ceiling);
        }

        /// <summary>
        /// Stops everything up to the newest id. Because last is then reset to 0, a repeat call
        /// with no Start in between only reaches keys below 1.
        /// </summary>
        public void Stop()
        {
            Last(last);
            last = 0;
        }

        private class Recording
        {
            private Recorder recorder;

            private object sync;
            private List<byte[]> cells;

            /// <summary>
            /// Stays at 96000 until an audio write sets it; the rate from the latest write is the
            /// one the WAV header uses.
            /// </summary>
            int sampleRate;

            private System system;
            public Services Service { get; private set; }

            public long JukeboxID { get; private set; }

            private long row;
            /// <summary>
            /// Stays true until both a row is linked and the recording is stopped; only then is the
            /// file written.
            /// </summary>
            public bool Pending { get { return row == 0 || !stopped; } }

            private bool stopped;

            public Recording(Recorder x, Channel channel)
            {
                sync = new object();
                cells = new List<byte[]>();

                sampleRate = 96000;

                recorder = x;

                system = channel.Site.System;
                Service = channel.Service;
                JukeboxID = channel.JukeboxID;
            }

            /// <summary>
            /// Row and Stopped can race, but TryRemove succeeds for just one caller, so the
            /// file-writing task is queued at most once.
            /// </summary>
            public void Row(long row)
            {
                this.row = row;

                if (!Pending)
                {
                    Recording removed;
                    if (recorder.recordings.TryRemove(JukeboxID, out removed))
                    {
                        ThreadPool.QueueUserWorkItem(state =>
                        {
                            Stop();
                        });
                    }
                }
            }

            /// <summary>
            /// Called from Recorder.Stop on pool threads; it finishes the same way Row does once
            /// both conditions hold.
            /// </summary>
            public void Stopped()
            {
                stopped = true;

                if (!Pending)
                {
                    Recording removed;
                    if (recorder.recordings.TryRemove(JukeboxID, out removed))
                    {
                        ThreadPool.QueueUserWorkItem(state =>
                        {
                            Stop();
                        });
                    }
                }
            }

            /// <summary>
            /// Writes the buffered cells to a file whose extension and layout depend on Service.
            /// </summary>
            private void Stop()
            {
                string path;

                byte[] four = new byte[4];

                List<byte[]> cells;

                // The cells are copied under the lock so the file can be written without holding
                // it while writers keep adding.
                lock (sync) cells = new List<byte[]>(this.cells);

                int count;

                BinaryWriter writer;

                // With no cells or no row, no file is produced; the recording has already been
                // removed, so it is simply dropped.
                if (cells.Count == 0)
                {
                    return;
                }

                if (row == 0)
                {
                    return;
                }

                switch (Service)
                {
                    case Services.Analog:

                        recorder.VFO.Radio.Store.Past.GetAudioPath(system, row, ".wav", out path);

                        // FileMode.CreateNew makes opening fail if a file already exists at the
                        // path, rather than overwriting it.
                        using (FileStream stream = new FileStream(path, FileMode.CreateNew))
                        {
                            writer = new BinaryWriter(stream);

                            four[0] = (byte)'R';
                            four[1] = (byte)'I';
                            four[2] = (byte)'F';
                            four[3] = (byte)'F';
                            writer.Write(four, 0, four.Length);

                            count = 0;

                            // The data chunk size is the sum of the cell lengths. For example,
                            // three 960-byte cells give 2880. The RIFF size adds the 36 header bytes
                            // that follow it.
                            foreach (var a in cells)
                            {
                                count += a.Length;
                            }

                            writer.Write(36 + count);

                            four[0] = (byte)'W';
                            four[1] = (byte)'A';
                            four[2] = (byte)'V';
                            four[3] = (byte)'E';
                            writer.Write(four, 0, four.Length);

                            four[0] = (byte)'f';
                            four[1] = (byte)'m';
                            four[2] = (byte)'t';
                            four[3] = (byte)' ';
                            writer.Write(four, 0, four.Length);

                            // The fmt chunk holds: size 16, format 1 (PCM), 1 channel, the sample
                            // rate, the byte rate (rate times 2, so 96000 gives 192000), a block
                            // align of 2, and 16 bits per sample.
                            writer.Write(16);
                            writer.Write((short)1);
                            writer.Write((short)1);
                            writer.Write(sampleRate);
                            writer.Write(sampleRate * 2);
                            writer.Write((short)2);
                            writer.Write((short)16);

                            four[0] = (byte)'d';
                            four[1] = (byte)'a';
                            four[2] = (byte)'t';
                            four[3] = (byte)'a';
                            writer.Write(four, 0, four.Length);

                            // The data chunk length is the same byte total that the RIFF size was
                            // built from.
                            writer.Write(count);

                            foreach (var a in cells)
                            {
                                writer.Write(a, 0, a.Length);
                            }

                            writer.Close();
                        }

                        break;
                    case Services.P25P1:

                        // The file is a four-byte tag followed by the cells concatenated, with no
                        // length fields between them.
                        recorder.VFO.Radio.Store.Past.GetAudioPath(system, row, ".imb", out path);

                        using (FileStream stream = new FileStream(path, FileMode.CreateNew))
                        {
                            writer = new BinaryWriter(stream);

                            four[0] = (byte)'.';
                            four[1] = (byte)'i';
                            four[2] = (byte)'m';
                            four[3] = (byte)'b';
                            writer.Write(four, 0, four.Length);

                            foreach (var a in cells)
                            {
                                writer.Write(a, 0, a.Length);
                            }

                            writer.Close();
                        }

                        break;
                    case Services.P25P2:
                    case Services.P25X2:

                        // The layout matches the branch above; only the extension and the tag
                        // differ.
                        recorder.VFO.Radio.Store.Past.GetAudioPath(system, row, ".amb", out path);

                        using (FileStream stream = new FileStream(path, FileMode.CreateNew))
                        {
                            writer = new BinaryWriter(stream);

                            four[0] = (byte)'.';
                            four[1] = (byte)'a';
                            four[2] = (byte)'m';
                            four[3] = (byte)'b';
                            writer.Write(four, 0, four.Length);

                            foreach (var a in cells)
                            {
                                writer.Write(a, 0, a.Length);
                            }

                            writer.Close();
                        }

                        break;
                    case Services.ProVoice:

                        recorder.VFO.Radio.Store.Past.GetAudioPath(system, row, ".imb", out path);

                        using (FileStream stream = new FileStream(path, FileMode.CreateNew))
                        {
                            writer = new BinaryWriter(stream);

                            four[0] = (byte)'.';
                            four[1] = (byte)'i';
                            four[2] = (byte)'m';
                            four[3] = (byte)'b';

                            writer.Write(four, 0, four.Length);

                            foreach (var a in cells)
                            {
                                writer.Write(a, 0, a.Length);
                            }

                            writer.Close();
                        }

                        break;
                }
            }

            /// <summary>
            /// Empty cells are ignored. The lock guards against Stop copying the list at the same
            /// moment.
            /// </summary>
            public void Write(byte[] cell)
            {
                if (cell.Length == 0) return;

                lock (sync)
                {
                    cells.Add(cell);
                }
            }

            /// <summary>
            /// Takes one interleaved channel and packs it as 16-bit little-endian bytes.
            /// </summary>
            public void Write(int rate, short[] audio, byte channel, byte channels)
            {
                if (audio.Length == 0) return;

                sampleRate = rate;
                
                // Two bytes per sample of one channel: 8 samples across 2 channels give 8 bytes.
                byte[] bytes = new byte[2 * audio.Length / channels];

                // Analog starts at the chosen channel and steps by channels; with channel 1 of 2
                // over 8 samples it reads indices 1, 3, 5 and 7.
                int a = (Service == Services.Analog) ? channel : 0;

                int j = 0;

                short b;
                for (; a < audio.Length; a += channels)
                {
                    b = audio[a];

                    // The low byte goes first; the arithmetic shift then leaves the high byte for
                    // the second cast.
                    bytes[j++] = (byte)b;
                    b >>= 8;
                    bytes[j++] = (byte)b;
                }

                Write(bytes);
            }

            /// <summary>
            /// Converts floating-point samples, nominally from -1 to 1, to clamped 16-bit PCM for a
            /// single channel.
            /// </summary>
            public void Write(int rate, double[] audio, byte channel, byte channels)
            {
                if (audio.Length == 0) return;

                if (Service != Services.Analog) return;

                if (channels == 0) return;

                sampleRate = rate;

                byte[] bytes;

                bytes = new byte[(2 * audio.Length) / channels];

                double d;
                short b;
                int j = 0;
                for (int i = channel; i < audio.Length; i += channels)
                {
                    // 0.5 scales to 16383.5, and the cast truncates it to 16383. 1.2 gives
                    // 39320.4, which clamps to 32767, and -1.5 clamps to -32768. A NaN fails both
                    // tests and becomes 32767.
                    d = (audio[i] * short.MaxValue);

                    if (d <= short.MaxValue && d >= short.MinValue)
                    {
                        b = (short)d;
                    }
                    else if (d < short.MinValue)
                    {
                        b = short.MinValue;
                    }
                    else
                    {
                        b = short.MaxValue;
                    }

                    bytes[j++] = (byte)b;
                    b >>= 8;
                    bytes[j++] = (byte)b;
                }

                Write(bytes);
            }
        }
    }
}
