/*
 * Writes timestamped lines to one log file per calendar day and gzip-compresses older days in the
 * background. Switching Logging on opens today's file through Start. Each WriteLine first runs
 * CheckDay, which on a change of date closes the file, queues a CompressJob on the thread pool for
 * the day just closed and opens the new day's file. Folder and Prefix must be set before Logging
 * is turned on, since Start uses both.
 */
using global::System.Threading;

namespace Types
{
    using global::System;
    using global::System.IO;
    using global::System.IO.Compression;
    using global::System.Text;

    public class Log
    {
        public DirectoryInfo Folder;

        public string Prefix;

        private FileStream __FileStream;

        private StreamWriter __StreamWriter;

        private object Owner;

        private IFactory Factory;

        private bool Logging_Field;

        /// <summary>
        /// Date of the file currently open; Start sets it, and CheckDay compares it with the
        /// current date to detect a new day.
        /// </summary>
        private DateTime Today = DateTime.MinValue;

        /// <summary>
        /// Reused by every WriteLine and cleared after each write; Stop writes out anything still
        /// left in it before closing.
        /// </summary>
        private StringBuilder TextBuffer = new StringBuilder(192);

        public bool Logging
        {
            get
            {
                return this.Logging_Field;
            }
            set
            {
                // Setting true while a writer is already open keeps that file; setting false
                // closes the file through Stop.
                this.Logging_Field = value;
                if (this.Logging_Field)
                {
                    if (this.__StreamWriter == null)
                    {
                        this.Start();
                    }
                }
                else if (this.__StreamWriter != null)
                {
                    this.Stop();
                }
            }
        }

        public Log(IFactory Factory, object Owner)
        {
            this.Factory = Factory;
            this.Owner = Owner;
        }

        private void CheckDay()
        {
            DateTime now = DateTime.Now;
            if (!this.Logging)
            {
                return;
            }
            // Stop leaves Today unchanged, so job.Day receives the date of the file just closed,
            // and the following Start moves Today to the new date.
            if (now.Date != this.Today)
            {
                CompressJob job = new CompressJob();
                job.Owner = this;
                this.Stop();
                job.Day = this.Today;
                ThreadPool.QueueUserWorkItem(new WaitCallback(job.Run));
                this.Start();
            }
        }

        public void WriteLine(string text)
        {
            if (this.__StreamWriter == null)
            {
                return;
            }
            this.CheckDay();
            DateTime now = DateTime.Now;
            // Each line is the timestamp, a tab, then the text; StreamWriter buffers output, so
            // lines reach disk when its buffer fills or when Stop closes it.
            this.TextBuffer.Append(now.ToString("[dd-MM-yyyy HH:mm:ss.fff]"));
            this.TextBuffer.Append('\t');
            this.TextBuffer.Append(text);
            this.TextBuffer.Append(Module.ce<string>(2670335161u));
            this.__StreamWriter.Write(this.TextBuffer);
            this.TextBuffer.Clear();
        }

        private static string BuildFileName(DirectoryInfo Folder, string Prefix, DateTime Day)
        {
            // Month and day are not zero-padded, so Prefix "App" gives "App--Y-3-5.log" in Folder
            // for the fifth day of March.
            return string.Format("{0}\\{1}--{2}-{3}-{4}.log", new object[]
            {
                Folder.FullName,
                Prefix,
                Day.Year,
                Day.Month,
                Day.Day
            });
        }

        public bool Start()
        {
            if (!this.Logging)
            {
                return false;
            }
            this.Stop();
            if (!this.Folder.Exists)
            {
                this.Folder.Create();
            }
            DateTime now = DateTime.Now;
            this.Today = now.Date;
            string fileName = Log.BuildFileName(this.Folder, this.Prefix, this.Today);
            // Append reopens an existing file for the same day, so a restart continues it instead
            // of overwriting.
            this.__FileStream = new FileStream(fileName, FileMode.Append);
            this.__StreamWriter = new StreamWriter(this.__FileStream, Encoding.UTF8);
            return true;
        }

        public void Stop()
        {
            if (this.__StreamWriter != null)
            {
                if (this.TextBuffer.Length > 0)
                {
                    this.__StreamWriter.Write(this.TextBuffer.ToString());
                }
                this.TextBuffer.Clear();
                this.__StreamWriter.Close();
                this.__StreamWriter.Dispose();
                this.__StreamWriter = null;
            }
            if (this.__FileStream != null)
            {
                this.__FileStream.Close();
                this.__FileStream.Dispose();
                this.__FileStream = null;
            }
        }

        public static bool Compress(FileInfo file, FileInfo bigZ)
        {
            // Returns false without compressing when the source folder or file is missing or the
            // target already exists; exceptions from the streams go to the caller.
            if (file.Directory.Exists)
            {
                if (!bigZ.Directory.Exists)
                {
                    bigZ.Directory.Create();
                }
                if (!file.Exists)
                {
                    return false;
                }
                if (bigZ.Exists)
                {
                    return false;
                }
                try
                {
                    Thread.CurrentThread.Priority = ThreadPriority.Lowest;
                    using (FileStream source = file.OpenRead())
                    {
                        using (FileStream destination = new FileStream(bigZ.FullName, FileMode.Create, FileAccess.Write))
                        {
                            using (GZipStream zip = new GZipStream(destination, CompressionMode.Compress))
                            {
                                byte[] array = new byte[32768];
                                int transferSize = source.Read(array, 0, array.Length);
                                while (transferSize > 0)
                                {
                                    // The one-millisecond pause per 32 KB chunk, together with the
                                    // lowest priority, keeps compression from competing with other
                                    // threads.
                                    Thread.Sleep(1);
                                    zip.Write(array, 0, transferSize);
                                    transferSize = source.Read(array, 0, array.Length);
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // The priority is reset to Normal, not to whatever it was before the call.
                    Thread.CurrentThread.Priority = ThreadPriority.Normal;
                }
                return true;
            }
            return false;
        }

        private bool CompressDay(DateTime Day)
        {
            string text = Log.BuildFileName(this.Folder, this.Prefix, Day);
            // BuildFileName already ends in ".log", so the archive name ends in ".log.log.Z".
            string bigZipName = text + ".log.Z";
            FileInfo file = new FileInfo(text);
            FileInfo bigZIP = new FileInfo(bigZipName);
            try
            {
                if (Log.Compress(file, bigZIP))
                {
                    // The original is deleted only after Compress reports success.
                    file.Delete();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Failures are reported through the factory journal and return false, which ends
                // the CompressJob loop.
                string message = string.Format("Compression error in '{0}'.", this.Prefix);
                this.Factory.Journal(this.Owner, message);
                this.Factory.Journal(this.Owner, ex.Message);
            }
            return false;
        }

        private sealed class CompressJob
        {
            public DateTime Day;

            public Log Owner;

            internal void Run(object state)
            {
                Thread.CurrentThread.Priority = ThreadPriority.Lowest;
                // Each success moves one day further back, so a run of uncompressed earlier files
                // is processed in turn until a day has no file, already has an archive, or fails.
                while (this.Owner.CompressDay(this.Day))
                {
                    Thread.Sleep(500);
                    this.Day = this.Day.AddDays(-1d).Date;
                }
                Thread.CurrentThread.Priority = ThreadPriority.Normal;
            }
        }
    }
}
