using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;

namespace Types
{
   // This class manages the primary indexing for a symbol and saves the data in a single path backed by multiple storage files
   public class Primary
   {
      // The system these records belong to
      private System system;
      // The Main Storage File object
      private FileStream reader;
      // The Write Stream
      private FileStream writer;

      // The Archive object
      public Past Past;

      // Reindex
      private bool reindex;

      // The size of a single record
      private const int Size = 24;

      /// <summary>
      /// While this is set, OpenRead and OpenWrite refuse to open, but streams that are already
      /// open stay open.
      /// </summary>
      public bool Reindex
      {
         get { return reindex; }
         set { reindex = value; }
      }

      // The Open Data Storages
      public SynchronizedCollection<View> LRU = new SynchronizedCollection<View>();

      // The most recently written records
      public ConcurrentDictionary<Int64, History> Tail = new ConcurrentDictionary<Int64, History>();

      // Constructor
      public Primary(System x, Past y)
      {
         system = x;
         this.Past = y;
      }

      // Open the files
      private bool Open(out FileInfo file)
      {
         // On every open the path is fetched again. If it now names a different file, the old
         // reader or writer is closed so the caller reopens on the new one. When GetPath fails,
         // false is returned and the open streams are left as they are.
         string path;

         // Fetch the path for the writer
         if (this.Past.GetPath(system, Past.Content, out path) == false)
         {
            // Set the file to null
            file = null;

            // Return access denied
            return false;
         }

         // Open the file
         file = Primary.OpenInfo(path);

         // Create the parent folder if it needs to
         if (Primary.Exists(Primary.ParentOf(Primary.DirectoryOf(file))) == false)
            Primary.CreateDirectory(Primary.ParentOf(Primary.DirectoryOf(file)));

         // Create the folder path if it needs to
         if (Primary.Exists(Primary.DirectoryOf(file)) == false)
            Primary.CreateDirectory(Primary.DirectoryOf(file));

         // Check if the reader is open
         if (reader != null)
         {
            // Check if the file is under a different name
            if (Primary.Differs(Primary.NameOf(reader), Primary.FullNameOf(file)))
            {
               // Close
               Primary.CloseStream(reader);
               Primary.DisposeStream(reader);

               // Null
               reader = null;
            }
         }

         // Check if the writer is open
         if (writer != null)
         {
            // Check if the file name is in some way different between the streams
            if (Primary.Differs(Primary.NameOf(writer), Primary.FullNameOf(file)))
            {
               // Close
               Primary.CloseStream(writer);
               Primary.DisposeStream(writer);

               // Nullify
               writer = null;
            }
         }

         // Return the result
         return true;
      }

      // Open the file for writing
      public bool OpenWrite()
      {
         // Append keeps the existing records, and Create is used only when the file is missing.
         // FileShare.Read lets the reader stay open while this writer appends.
         FileInfo file;
         FileMode mode;

         // No writing during a full reindex
         if (Reindex == true)
            return false;

         // Open the file
         if (Open(out file) == false)
            // Return access denied
            return false;

         // Check if already open
         if (writer != null)
            // Return true
            return true;

         // Check if the file exists
         if (Primary.Exists(file) == true)
            // Append
            mode = FileMode.Append;
         else
            // Create
            mode = FileMode.Create;

         // Create the file streams
         writer = Primary.OpenStream(Primary.FullNameOf(file), mode, FileAccess.Write, FileShare.Read);

         // Return true
         return true;
      }

      // Open the primary data storage
      public bool OpenRead()
      {
         // The reader shares ReadWrite so that the writer, which needs write access, can still
         // open the same file.
         FileInfo file;

         // No reading during a full reindex
         if (Reindex == true)
            return false;

         // Open the file
         if (Open(out file) == false)
            // Return access denied
            return false;

         // Check if already open
         if (reader != null)
            // Return true
            return true;

         // Check if the file exists
         if (Primary.Exists(file) == false)
         {
            // Create the empty file
            reader = Primary.OpenStream(Primary.FullNameOf(file), FileMode.Create, FileAccess.Write, FileShare.Read);
            // FileMode.Open below fails on a missing file, so an empty one is created and closed
            // first.
            Primary.CloseStream(reader);
            Primary.DisposeStream(reader);
         }

         // Open the files
         reader = Primary.OpenStream(Primary.FullNameOf(file), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

         // Return true
         return true;
      }

      // Close the write pair
      public void CloseWrite()
      {
         // Check for open file
         if (writer != null)
         {
            // Close the write pipe
            Primary.CloseStream(writer);
            Primary.DisposeStream(writer);

            // Null
            writer = null;
         }
      }

      // Close the main pipe
      public void CloseRead()
      {
         // Check if open
         if (reader != null)
         {
            // Dispose of the read pipe
            Primary.CloseStream(reader);
            Primary.DisposeStream(reader);

            // Nullify
            reader = null;
         }
      }

      // Close the main buffers
      public void Close()
      {
         // Close the write function
         CloseWrite();

         // Close the reader
         CloseRead();
      }

      // Read the history array
      private static History Decode(byte[] x)
      {
         History set = new History();
         // Record layout, all little-endian: bytes 0-7 the stamp as DateTime binary, 8-11 SoC,
         // 12-13 LCN, 14 Verb, 15 Service, 16-17 Type, 18-20 Source, 21-23 Target. Encode stores
         // the stamp in UTC, and it is handed back here in local time.
         DateTime date;

         // Translate the date
         date = DateTime.FromBinary(((Int64)x[7] << 56) | ((Int64)x[6] << 48) | ((Int64)x[5] << 40) | ((Int64)x[4] << 32) | ((Int64)x[3] << 24) | ((Int64)x[2] << 16) | ((Int64)x[1] << 8) | x[0]);

         // Save
         set.Stamp = date.ToLocalTime();
         set.SoC = x[11];
         set.SoC <<= 8;
         set.SoC |= x[10];
         set.SoC <<= 8;
         set.SoC |= x[9];
         set.SoC <<= 8;
         set.SoC |= x[8];
         set.LCN = x[13];
         set.LCN <<= 8;
         set.LCN |= x[12];
         set.Verb = (Verbs)x[14];
         set.Service = (Services)x[15];

         // Type flags
         set.Type = x[17];
         set.Type <<= 8;
         set.Type |= x[16];

         // Sources
         set.Source = x[20];
         set.Source <<= 8;
         set.Source |= x[19];
         set.Source <<= 8;
         set.Source |= x[18];

         // Targets
         set.Target = x[23];
         set.Target <<= 8;
         set.Target |= x[22];
         set.Target <<= 8;
         set.Target |= x[21];

         // Return
         return set;
      }

      // List historical events
      public bool Read(List<Int64> rows, List<History> history, int page)
      {
         // Create the history item, a bit of stack memory
         byte[] mem = new byte[Size];

         // Loop through the collection
         foreach (Int64 item in rows)
         {
            // Calculate the position
            Int64 pos = item * Size;

            // Set the position at the archive
            if (Primary.SeekStream(reader, pos, SeekOrigin.Begin) == pos)
            {
               // Read from the archive
               if (Primary.ReadStream(reader, mem, 0, mem.Length) == mem.Length)
               {
                  // Read the history and restore
                  History set = Decode(mem);
                  // OpenRead must have succeeded, because the reader is used directly. A row whose
                  // seek or full 24-byte read fails is skipped without error, and true is returned
                  // regardless. The page check counts items already in history and runs after each
                  // row, so a page of 0 or less still takes at most one row. Rows are numbered from
                  // 1, as Write numbers them, so index 0 is row 1.
                  set.Row = item + 1;
                  history.Add(set);
               }
            }

            // Check if we reached the last
            if (history.Count >= page)
               // Break
               break;
         }

         // Return success
         return true;
      }

      // Save history
      private static void Encode(History x, byte[] y)
      {
         // This must mirror Decode byte for byte. Moving an offset here without changing Decode
         // garbles every record already in the file. The stamp is turned into UTC first, so a
         // local stamp reads back as the same instant.
         DateTime st;
         Int64 set;
         UInt32 mem;
         UInt16 low;
         UInt32 high;

         // Fetch the 64 bit time stamp
         st = x.Stamp.ToUniversalTime();

         // Store
         set = st.ToBinary();
         y[0] = (byte)set;
         set >>= 8;
         y[1] = (byte)set;
         set >>= 8;
         y[2] = (byte)set;
         set >>= 8;
         y[3] = (byte)set;
         set >>= 8;
         y[4] = (byte)set;
         set >>= 8;
         y[5] = (byte)set;
         set >>= 8;
         y[6] = (byte)set;
         set >>= 8;
         y[7] = (byte)set;

         // SoC
         mem = x.SoC;
         y[8] = (byte)mem;
         mem >>= 8;
         y[9] = (byte)mem;
         mem >>= 8;
         y[10] = (byte)mem;
         mem >>= 8;
         y[11] = (byte)mem;

         // LCN
         low = x.LCN;
         y[12] = (byte)low;
         low >>= 8;
         y[13] = (byte)low;

         // Last Mile Connection Type
         y[14] = (byte)(Byte)x.Verb;
         y[15] = (byte)(Byte)x.Service;

         // Type flags
         low = x.Type;
         y[16] = (byte)low;
         low >>= 8;
         y[17] = (byte)low;

         // Flag x.Source
         high = x.Source;
         // Only the low 24 bits of Source are kept, so 0x01000005 is stored and read back as 5.
         // Target below is cut the same way.
         y[18] = (byte)high;
         high >>= 8;
         y[19] = (byte)high;
         high >>= 8;
         y[20] = (byte)high;

         // Flag x.Target
         high = x.Target;
         y[21] = (byte)high;
         high >>= 8;
         y[22] = (byte)high;
         high >>= 8;
         y[23] = (byte)high;
      }

      // Structure when written
      public struct Written
      {
         public bool Success;
         public Int64 Row;
      }

      // Write a record and get the primary key
      public bool Write(ref History recent)
      {
         // Open the primary file
         if (OpenWrite())
         {
            // Each record goes to the end of the file. On failure Row is set to -1 and nothing is
            // cached.
            byte[] mem = new byte[Size];

            // Store vars
            Encode(recent, mem);

            // Move to end
            Primary.WriteStream(writer, mem, 0, mem.Length);
            // The flush comes before the length is taken, so Row is the record count including
            // this one. After the third 24-byte record the length is 72 and Row is 3.
            Primary.FlushStream(writer);

            // Set the resulting record number
            recent.Row = Primary.LengthOf(writer) / Size;

            // Return
            if(recent.Row > 32)
            {
               // Remove a lesser row from the cache
               History recede;
               // This keeps Tail at the latest 32 rows when rows arrive one after another. Writing
               // row 40 evicts row 8 and leaves rows 9 to 40. Only Row - 32 is ever removed, so a
               // gap in rows leaves older entries that are never evicted.
               Tail.TryRemove(recent.Row - 32, out recede);
            }

            // Add this callback
            Tail.TryAdd(recent.Row, recent);

            // Return true
            return true;
         }

         // Set invalid row
         recent.Row = -1;

         // Return true
         return false;
      }

      // Get the count
      public Int64 Count
      {
         // This returns 0 whenever the reader is closed, even if the file holds records, so call
         // OpenRead first.
         get
         {
            // Check if file is open
            if (reader != null)
               // Read the length divided by the entry size
               return Primary.LengthOf(reader) / Size;
            else
               // Return zero
               return 0;
         }
      }

      // Destroy the archive
      public void Remove(bool folder)
      {
         // The own streams are closed first so the file can be deleted. The path comes from a
         // different key than the one Open uses. With folder set, the whole folder and its
         // contents are removed.
         string path;
         FileInfo file;

         // Try to close it
         Close();

         // Open the meta file
         if (this.Past.GetPath(system, "{D36032AD-1D14-47EC-A694-4A6EC5E52EF8}", out path) == true)
         {
            // Loop through the open data files and close them
            foreach (View view in LRU)
               // Close the files
               view.Close();

            // Get the main file path
            file = Primary.OpenInfo(path);

            // Check if the folder exists
            if (Primary.Exists(Primary.DirectoryOf(file)) == true)
            {
               // Destroy the files
               if (Primary.Exists(file) == true)
                  // Destroy the file
                  Primary.DeleteInfo(file);

               // Check if the folder goes too
               if (folder == true)
                  // Destroy the directory
                  Primary.DeleteDirectory(Primary.DirectoryOf(file), true);
            }
         }

         // Clear the cache
         LRU.Clear();
         Tail.Clear();
      }

      // Close buffers after a time span
      public void Close(TimeSpan span)
      {
         // The loop walks from the end and stops at the first view used within the span, so it
         // relies on the oldest views sitting at the end. An idle view in front of a recent one
         // stays open. Removing from the end keeps the lower indices valid while the loop runs.
         int count;
         View view;

         // Loop down
         for (count = LRU.Count - 1; count >= 0; count--)
         {
            // Load the view
            view = LRU[count];

            // Stop at the first view still in scope
            if (DateTime.Now - view.Last < span)
               break;

            // Close the buffer
            view.Close();

            // Remove from the cache
            LRU.RemoveAt(count);
         }
      }

      // Read a set of records by row number, row is already calculated to file position
      public bool Read(List<Descriptor> rows, List<History> history, int page)
      {
         byte[] mem = new byte[Size];

         // Loop through the collection
         foreach (Descriptor row in rows)
         {
            // Same rules as the Int64 overload. Rows are numbered from 1, as Write numbers them,
            // so row 5 starts at byte 96.
            Int64 pos = (row.Row - 1) * Size;

            // Set the position at the archive
            if (Primary.SeekStream(reader, pos, SeekOrigin.Begin) == pos)
            {
               // Read from the archive
               if (Primary.ReadStream(reader, mem, 0, mem.Length) == mem.Length)
               {
                  // Read the history and restore
                  History set = Decode(mem);
                  set.Row = row.Row;
                  history.Add(set);
               }
            }

            // Check if we reached the last
            if (history.Count >= page)
               // Break
               break;
         }

         // Return true
         return true;
      }

      // Wrappers
      static internal FileInfo OpenInfo(string path)
      {
         // Wrapper
         return new FileInfo(path);
      }

      static internal DirectoryInfo DirectoryOf(FileInfo info)
      {
         // Wrapper
         return info.Directory;
      }

      static internal DirectoryInfo ParentOf(DirectoryInfo info)
      {
         // Wrapper
         return info.Parent;
      }

      static internal bool Exists(FileSystemInfo info)
      {
         // Wrapper
         return info.Exists;
      }

      static internal void CreateDirectory(DirectoryInfo info)
      {
         // Wrapper
         info.Create();
      }

      static internal string NameOf(FileStream pipe)
      {
         // Wrapper
         return pipe.Name;
      }

      static internal string FullNameOf(FileSystemInfo info)
      {
         // Wrapper
         return info.FullName;
      }

      /// <summary>
      /// This is an ordinal, case-sensitive comparison, so a path that differs only in letter case
      /// still closes the stream.
      /// </summary>
      static internal bool Differs(string one, string two)
      {
         // Wrapper
         return one != two;
      }

      static internal void CloseStream(Stream pipe)
      {
         // Wrapper
         pipe.Close();
      }

      static internal void DisposeStream(Stream pipe)
      {
         // Wrapper
         pipe.Dispose();
      }

      static internal FileStream OpenStream(string path, FileMode mode, FileAccess access, FileShare share)
      {
         // Wrapper
         return new FileStream(path, mode, access, share);
      }

      static internal long SeekStream(Stream pipe, long place, SeekOrigin orgin)
      {
         // Wrapper
         return pipe.Seek(place, orgin);
      }

      static internal int ReadStream(Stream pipe, byte[] block, int from, int length)
      {
         // Wrapper
         return pipe.Read(block, from, length);
      }

      static internal long LengthOf(Stream pipe)
      {
         // Wrapper
         return pipe.Length;
      }

      static internal void WriteStream(Stream pipe, byte[] block, int from, int length)
      {
         // Wrapper
         pipe.Write(block, from, length);
      }

      static internal void FlushStream(Stream pipe)
      {
         // Wrapper
         pipe.Flush();
      }

      static internal bool MoveNext(global::System.Collections.IEnumerator queue)
      {
         // Wrapper
         return queue.MoveNext();
      }

      static internal void DisposeObject(IDisposable obj)
      {
         // Wrapper
         obj.Dispose();
      }

      static internal void DeleteInfo(FileSystemInfo info)
      {
         // Wrapper
         info.Delete();
      }

      static internal void DeleteDirectory(DirectoryInfo info, bool recursive)
      {
         // Wrapper
         info.Delete(recursive);
      }
   }
}
