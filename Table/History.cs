/*
 * Presents the history rows of a site, an address or a channel to a grid as a virtual list,
 * reading one page at a time from the view instead of holding every row. The grid reads rows
 * through the indexer. A row that is neither among recently added rows nor in the loaded page is
 * answered with a shared placeholder, and RequestRows starts a page read around it. OnRead swaps
 * in the new page, raises ItemChanged for rows the grid asked for while they were pending, and
 * repeats the request if misses were blocked by the running load. Rows announced by the view's
 * Added event are kept apart in a bounded cache and checked first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevAge.ComponentModel;

namespace Table
{
   public class History : IBoundList
   {
      /// <summary>
      /// True from a started Refresh until OnRead finishes or fails; while set, RequestRows marks
      /// rows Blocked instead of starting a second read.
      /// </summary>
      bool loading;
      /// <summary>
      /// Last index that missed the caches and started a request; OnRead requests it again when
      /// blocked rows remain.
      /// </summary>
      int requestedIndex;
      /// <summary>
      /// Rising counter stamped into a record's LRU on each load or access, so a larger value means
      /// a more recent touch.
      /// </summary>
      long lruCounter;
      Types.View view;
      Types.Primary primary;
      UI.Grid grid;
      /// <summary>
      /// Shared record returned for rows not loaded yet, so the grid gets an object for every
      /// in-range index.
      /// </summary>
      Format.History placeholder;
      /// <summary>
      /// Set by BeginEdit and cleared by EndEdit; while it is set, a second BeginEdit throws.
      /// </summary>
      Format.History editedRecord;
      int editedIndex;

      public Types.Span span { get; private set; }

      public Types.Site site { get; set; }

      public Types.Address address { get; set; }

      public Types.Channel channel { get; set; }

      /// <summary>
      /// Taken from whichever owner was given: site first, then address, then the channel's site.
      /// </summary>
      public Types.System system
      {
         get
         {
            if (site != null)
               return site.System;

            if (address != null)
               return address.System;

            return channel.Site.System;
         }
      }

      public Types.IContainer Container { get; set; }

      /// <summary>
      /// Currently loaded page keyed by row number; OnRead replaces the whole dictionary.
      /// </summary>
      Dictionary<long, Format.History> records = new Dictionary<long, Format.History>();
      /// <summary>
      /// Rows asked for but not yet loaded, with the state set by RequestRows or TryGetRecord.
      /// </summary>
      Dictionary<long, RowState> rowStates = new Dictionary<long, RowState>();
      /// <summary>
      /// Rows pushed by the view's Added event, keyed by descriptor index, capped at 300 entries
      /// and searched before the page.
      /// </summary>
      Dictionary<long, Format.History> added = new Dictionary<long, Format.History>();

      public History(Types.Site _site, Types.IContainer _Container)
      {
         this.Container = _Container;
         address = null;
         channel = null;
         this.site = _site;
         view = _site.View;
         span = _site.Span;
         placeholder = new Format.History(default(Types.History), _site);
         primary = Container.Store.Past.GetPrimary(_site.System);
         grid = _site.uiHistory;
         // Detaching before attaching leaves exactly one OnAdded subscription from this instance.
         view.Added -= OnAdded;
         view.Added += OnAdded;
         view.OpenRead();
         primary.OpenRead();
      }

      public History(Types.Address _address, Types.IContainer _Container)
      {
         this.Container = _Container;
         this.address = _address;
         channel = null;
         this.site = null;
         view = _address.View;
         span = _address.Span;
         primary = Container.Store.Past.GetPrimary(_address.System);
         grid = _address.uiHistory;
         view.Added -= OnAdded;
         view.Added += OnAdded;
         view.OpenRead();
         primary.OpenRead();
         placeholder = new Format.History(default(Types.History), _address);
      }

      public History(Types.Channel _channel, Types.IContainer _Container)
      {
         Container = _Container;
         site = null;
         view = _channel.View;
         address = null;
         channel = _channel;
         span = _channel.Span;
         // The channel has no placeholder or record form of its own, so its site is used.
         placeholder = new Format.History(default(Types.History), _channel.Site);
         primary = Container.Store.Past.GetPrimary(_channel.Site.System);
         grid = _channel.uiHistory;
         view.Added -= OnAdded;
         view.Added += OnAdded;
         view.OpenRead();
         primary.OpenRead();
      }

      /// <summary>
      /// Resolves a row in order: recent additions first, then the loaded page, stamping each hit
      /// with a fresh LRU value. A miss yields the placeholder and still returns true; only an
      /// index outside 0..Count-1 returns false. A row with no state starts a request, and a row
      /// already pending is upgraded to Explicit so its arrival raises ItemChanged.
      /// </summary>
      bool TryGetRecord(int index, out Format.History history)
      {
         history = null;

         if (index < 0 || index >= Count)
            return false;

         if (added.TryGetValue(index, out history))
         {
            history.LRU = ++lruCounter;
            return true;
         }

         if (records.TryGetValue(index, out history))
         {
            history.LRU = ++lruCounter;
            return true;
         }

         if (!rowStates.TryGetValue(index, out _))
         {
            requestedIndex = index;
            RequestRows(index);
         }
         else
            rowStates[index] = RowState.Explicit;

         history = placeholder;
         return true;
      }

      public object this[int index]
      {
         get
         {
            // Out-of-range indexes give null; unloaded rows give the placeholder.
            return TryGetRecord(index, out var history) ? history : null;
         }
      }

      public bool AllowDelete { get; set; }

      public bool AllowEdit { get; set; }

      public bool AllowNew { get; set; }

      public bool AllowSort { get; set; }

      /// <summary>
      /// Count comes from the view for the current span, not from the cached rows, and is narrowed
      /// to int.
      /// </summary>
      public int Count => (int)view.Count(span);

      public object EditedObject => editedRecord;

      #pragma warning disable 67
      public event ItemDeletedEventHandler ItemDeleted;
      #pragma warning restore 67

      public event ListChangedEventHandler ListChanged;

      public event EventHandler ListCleared;

      public void ApplySort(ListSortDescriptionCollection sorts) { }

      public int BeginAddNew() { throw new NotSupportedException(); }

      /// <summary>
      /// Only one record can be under edit at a time. For an unloaded row, the indexer hands back
      /// the placeholder.
      /// </summary>
      public void BeginEdit(int index)
      {
         if (editedRecord == null)
            editedRecord = (Format.History)this[index];
         else
            throw new Exception(Module.bp<string>(4193637673u));

         editedIndex = index;
      }

      /// <summary>
      /// cancel is not consulted; both paths simply release the edit.
      /// </summary>
      public void EndEdit(bool cancel)
      {
         editedRecord = null;
         editedIndex = -1;
      }

      public PropertyDescriptorCollection GetItemProperties()
      {
         Attribute[] attributes = new Attribute[1];

         attributes[0] = new BrowsableAttribute(true);

         // Only properties marked browsable are offered as columns.
         return TypeDescriptor.GetProperties(typeof(Format.History), attributes);
      }

      /// <summary>
      /// Linear search over all properties of Format.History, browsable or not, using the caller's
      /// comparison; returns null when none matches.
      /// </summary>
      public PropertyDescriptor GetItemProperty(string name, StringComparison comparison)
      {
         foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(typeof(Format.History)))
            if (string.Compare(property.Name, name, comparison) == 0)
               return property;

         return null;
      }

      /// <summary>
      /// Maps a column name to a field by comparing it with a fixed series of names in order. The
      /// first match wins, and an unknown name yields an empty string rather than null.
      /// </summary>
      object GetValue(Format.History history, string name)
      {
         if (name == Module.bm<string>(2353806733u))
            return history.Stamp;

         if (name == Module.bm<string>(282625124u))
            return history.Channel;

         if (name == Module.bo<string>(1865832184u))
            return history.Label;

         if (name == Module.bm<string>(28284994u))
            return history.SourceID;

         if (name == Module.bm<string>(2048598577u))
            return history.SourceLabel;

         if (name == Module.bm<string>(1946862525u))
            return history.SourceTag;

         if (name == Module.bm<string>(3472903305u))
            return history.Action;

         if (name == Module.bm<string>(1401721696u))
            return history.TargetID;

         if (name == Module.bm<string>(3422035279u))
            return history.TargetLabel;

         if (name == Module.bn<string>(4163175039u))
            return history.TargetTag;

         if (name == Module.bq<string>(366169717u))
            return history.Service;

         if (name == Module.bp<string>(4249080006u))
            return history.Site;

         return string.Empty;
      }

      /// <summary>
      /// TryGetRecord returns the placeholder for unloaded rows, so their values come from the
      /// placeholder; null comes back only for an out-of-range index.
      /// </summary>
      object GetValue(int index, string name)
      {
         if (TryGetRecord(index, out var history))
            return GetValue(history, name);

         return null;
      }

      /// <summary>
      /// Picks a page window for a missed row and marks its rows with a state. Example with Page
      /// 100 and Forward.Row 500: index 420 lies before the page, so the window starts at 370;
      /// index 700 lies past it, so it starts at 650; index 550 lies inside, so it starts at 550.
      /// </summary>
      void RequestRows(int index)
      {
         var state = RowState.Blocked;
         var startRow = index;
         long count = view.Count(span);

         if (index < span.Forward.Row)
         {
            // Centres the window on the row without going below zero: index 30 with Page 100 gives
            // -20, which is clamped to 0.
            startRow = index - span.Page / 2;

            if (startRow < 0)
               startRow = 0;
         }
         else if (index >= span.Forward.Row + span.Page)
         {
            startRow = index - span.Page / 2;
         }
         else
         {
            // Keeps the window within the row count and not below zero.
            if (startRow >= count)
               startRow = (int)count - span.Page;

            if (startRow < 0)
               startRow = 0;
         }

         // Only one read runs at a time; a miss during a load marks its window Blocked for OnRead
         // to retry.
         if (!loading)
         {
            state = RowState.Loading;
            Refresh(startRow, span.Page);
         }

         // The window stops at count. The row that caused the request is marked Explicit, so its
         // arrival raises ItemChanged.
         for (var v = 0; v < span.Page && v + startRow < count; v++)
            rowStates[startRow + v] = startRow + v == index ? RowState.Explicit : state;
      }

      public object GetItemValue(int index, PropertyDescriptor property) { return GetValue(index, property.Name); }

      /// <summary>
      /// Finds a record's row by reference, searching the loaded page first and then added rows;
      /// any other object, or a record not cached, gives -1.
      /// </summary>
      public int IndexOf(object item)
      {
         if (item is Format.History)
         {
            var candidate = item as Format.History;

            foreach (var pair in records)
               if (ReferenceEquals(candidate, pair.Value))
                  return (int)pair.Key;

            foreach (var pair in added)
               if (ReferenceEquals(candidate, pair.Value))
                  return (int)pair.Key;
         }

         return -1;
      }

      /// <summary>
      /// Drops the row only from the local caches and tells the grid; neither the view nor Count
      /// changes.
      /// </summary>
      public void RemoveAt(int row)
      {
         records.Remove(row);
         added.Remove(row);
         var eventArgs = new ListChangedEventArgs(ListChangedType.ItemDeleted, row);
         ListChanged?.Invoke(this, eventArgs);
      }

      public void SetEditValue(PropertyDescriptor property, object value) { throw new NotSupportedException(); }

      /// <summary>
      /// The changed property name is not used; the whole row is reported as changed.
      /// </summary>
      void OnRecordChanged(Format.History history, string name)
      {
         int index = IndexOf(history);
         var eventArgs = new ListChangedEventArgs(ListChangedType.ItemChanged, index);

         ListChanged?.Invoke(this, eventArgs);
      }

      /// <summary>
      /// Returns false without reading when the view cannot be opened. Otherwise sets the page size
      /// on the shared span and empties the page before reading; OnRead receives the result.
      /// </summary>
      public bool Refresh(long cursor, int page)
      {
         if (view.OpenRead())
            loading = true;
         else
            return false;

         span.Page = page;
         records.Clear();
         view.Read(primary, span, cursor, OnRead);

         return true;
      }

      /// <summary>
      /// Reads page rows from cursor as Refresh reads a page, but into a span of their own, so the
      /// loaded records and row states stay as they are. action gets the span and the cursor.
      /// </summary>
      public void Read(long cursor, int page, Action<Types.Span, long> action)
      {
         view.Read(primary, new Types.Span(span) { Page = page }, cursor, action);
      }

      /// <summary>
      /// Builds a fresh page keyed from cursor upward, subscribing each new record and clearing its
      /// pending state, then adopts the result's history and bounds into the span. Old records are
      /// unsubscribed after the swap, so their Changed events no longer reach the grid.
      /// </summary>
      void OnRead(Types.Span result, long cursor)
      {
         try
         {
            var oldRecords = records;
            records = new Dictionary<long, Format.History>();
            var row = cursor;

            foreach (var entry in result.History)
            {
               Format.History record;

               // Owner precedence here is site, then address when there is no channel, then the
               // channel's site.
               if (site != null)
                  record = new Format.History(entry, site);
               else if (channel == null)
                  record = new Format.History(entry, address);
               else
                  record = new Format.History(entry, channel.Site);

               record.LRU = ++lruCounter;
               records.Add(row, record);
               record.Changed += OnRecordChanged;

               // Rows the grid asked for while pending are repainted now that real data exists.
               if (rowStates.TryGetValue(row, out var state) && state == RowState.Explicit)
                  ListChanged.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemChanged, (int)row));

               rowStates.Remove(row);
               row++;
            }

            span.History = result.History;
            span.Forward = result.Forward;
            span.Reverse = result.Reverse;
            // The span now holds the history list, and the result's reference to it is dropped.
            result.History = null;

            foreach (var oldRecord in oldRecords.Values)
               oldRecord.Changed -= OnRecordChanged;

            oldRecords.Clear();

            loading = false;

            // A Blocked row means a miss arrived while this load ran, so states are cleared and
            // the last missed index is requested again. The loop stops at the first such row
            // because the collection has just been cleared.
            foreach (var rowState in rowStates.Values)
            {
               if (rowState == RowState.Blocked)
               {
                  rowStates.Clear();
                  RequestRows(requestedIndex);
                  break;
               }
            }
         }
         catch (Exception)
         {
            // The load is over even when the page could not be processed, so pending rows are
            // reset and a later miss starts a fresh request.
            rowStates.Clear();
            loading = false;
         }
      }

      /// <summary>
      /// Ends reading on the view, stops listening for additions, and tells the grid the list is
      /// gone.
      /// </summary>
      public void Close()
      {
         if (view != null)
         {
            view.CloseRead();
            view.Added -= OnAdded;
         }

         ListCleared.Invoke(this, new EventArgs());
      }

      /// <summary>
      /// Handles a row the view reports as added; rows the span filters out are ignored entirely.
      /// Otherwise, if the primary's tail holds the row, it is cached under the descriptor's index.
      /// ItemAdded is raised even when the tail lookup misses.
      /// </summary>
      void OnAdded(Types.Descriptor descriptor)
      {
         var eventArgs = new ListChangedEventArgs(ListChangedType.ItemAdded, (int)descriptor.Index);

         if (!span.Pass(descriptor.Part, descriptor.Hide))
            return;

         if (primary.Tail.TryGetValue(descriptor.Row, out var entry))
         {
            Format.History record = null;

            // Owner precedence here is channel, then site, then address.
            if (channel != null)
               record = new Format.History(entry, channel.Site);
            else if (site != null)
               record = new Format.History(entry, site);
            else if (address != null)
               record = new Format.History(entry, address);

            record.LRU = ++lruCounter;

            // When a second arrival for the same index differs in any bound field, it is written
            // to the journal with the index, part, row, hide flag and previous row. The newer
            // record still replaces the old one.
            if (added.ContainsKey(descriptor.Index))
            {
               var existing = added[descriptor.Index];
               var current = record.Bind;
               var previous = existing.Bind;

               if (current.Verb != previous.Verb
                   || current.Row != previous.Row
                   || current.Stamp != previous.Stamp
                   || current.Source != previous.Source
                   || current.Target != previous.Target
                   || current.Type != previous.Type
                   || current.SoC != previous.SoC
                   || current.Service != previous.Service)
               {
                  Container.Factory.Journal(Module.bn<string>(3946621336u),
                     string.Format(Module.bm<string>(3015091071u), descriptor.Index, descriptor.Part, descriptor.Row, descriptor.Hide, previous.Row));
               }
            }

            added[descriptor.Index] = record;

            // Keeps the cache bounded by evicting the lowest index, so at most 300 entries remain
            // after each add.
            if (added.Count > 300)
               added.Remove(added.Keys.Min());
         }

         ListChanged.Invoke(this, eventArgs);
      }

      /// <summary>
      /// Raises ItemAdded for each row from row to row + count - 1; a count of zero or less raises
      /// nothing.
      /// </summary>
      public void Invalidate(int row, int count)
      {
         for (var i = 0; i < count; i++)
         {
            var eventArgs = new ListChangedEventArgs(ListChangedType.ItemAdded, row + i);
            ListChanged.Invoke(this, eventArgs);
         }
      }

      /// <summary>
      /// Blocked rows were requested while a load ran. Loading rows are in the window of the read
      /// just started. Explicit rows were asked for by the grid while unloaded, so their arrival
      /// raises ItemChanged.
      /// </summary>
      enum RowState
      {
         Blocked = 0,
         Loading = 1,
         Explicit = 2,
      }
   }
}
