using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Types
{
	/// <summary>
	/// One owner's index of history rows: the rows of its system's Primary that concern a site,
	/// channel, group or user, each with its partition and hide flag, counted per partition so a
	/// filtered span is counted and paged without reading the Primary. The index is kept in
	/// memory; Past's replay and reindex rebuild it from the Primary.
	/// </summary>
	public class View
	{
		public global::System.Action<Descriptor> Added;

		public global::System.DateTime Last { get; private set; } = global::System.DateTime.Now;

		private readonly Past past;
		private readonly Span span;
		private readonly Page page = new Page();

		/// <summary>
		/// The owner (a site, channel, group or user) keeps the view; span is the owner's, and
		/// decides the index a new row is reported under.
		/// </summary>
		public View(object owner, Past past, Span span)
		{
			this.past = past;
			this.span = span;
		}

		/// <summary>
		/// Adds a row. Index is its place among the rows the owner's span shows; Added runs on
		/// ctx, or inline without one.
		/// </summary>
		public void Write(long row, Partition part, bool hide, SynchronizationContext ctx)
		{
			Descriptor descriptor;
			lock (page)
			{
				Last = global::System.DateTime.Now;
				page.Apply(row, part, hide);
				descriptor = page.Descriptors[page.Descriptors.Count - 1];
				descriptor.Index = span == null || span.Ascending ? Count(span ?? new Span()) - 1 : 0;
			}
			if (ctx != null && ctx != SynchronizationContext.Current)
				ctx.Post(_ => Added?.Invoke(descriptor), null);
			else
				Added?.Invoke(descriptor);
		}

		/// <summary>
		/// The rows the span's filter passes; with Hide set, hidden rows are left out.
		/// </summary>
		public long Count(Span filter)
		{
			lock (page)
			{
				long count = page.Buckets.Count(filter.Filter, false);
				return filter.Hide ? count - page.Buckets.Count(filter.Filter, true) : count;
			}
		}

		/// <summary>
		/// Queues a read of one page on Past's reader thread.
		/// </summary>
		public void Read(Primary primary, Span filter, long cursor, global::System.Action<Span, long> action)
		{
			past.Read(this, primary, filter, cursor, action);
		}

		/// <summary>
		/// Reads filter.Page rows from the cursor, the cursor'th row the filter passes (newest
		/// first unless Ascending), into filter.History, then calls action on ctx.
		/// </summary>
		public void ReadAsync(Primary primary, Span filter, long cursor, global::System.Action<Span, long> action, SynchronizationContext ctx)
		{
			List<Descriptor> rows;
			lock (page)
			{
				Last = global::System.DateTime.Now;
				rows = page.Descriptors.Where(d => filter.Pass(d.Part, d.Hide)).ToList();
			}
			if (!filter.Ascending)
				rows.Reverse();
			rows = rows.Skip((int)cursor).Take(filter.Page > 0 ? filter.Page : rows.Count).ToList();
			filter.History = new List<History>();
			if (rows.Count > 0 && primary.OpenRead())
				primary.Read(rows, filter.History, rows.Count);
			filter.Forward = new Cursor(filter.History.Count > 0 ? filter.History[0].Stamp : global::System.DateTime.MinValue) { Index = cursor, Row = cursor };
			filter.Reverse = new Cursor(filter.History.Count > 0 ? filter.History[filter.History.Count - 1].Stamp : global::System.DateTime.MaxValue) { Index = cursor + filter.History.Count, Row = cursor + filter.History.Count };
			if (ctx != null && ctx != SynchronizationContext.Current)
				ctx.Post(_ => action(filter, cursor), null);
			else
				action(filter, cursor);
		}

		/// <summary>
		/// The index lives in memory, so opening and closing only mark the view as used.
		/// </summary>
		public bool OpenRead()
		{
			Last = global::System.DateTime.Now;
			return true;
		}

		public void CloseRead() { }

		public void CloseWrite() { }

		public void Close() { }

		/// <summary>
		/// Drops every row, as when the owner is removed or its history rebuilt.
		/// </summary>
		public void Remove(bool folder)
		{
			lock (page)
				page.Zero();
		}
	}
}
