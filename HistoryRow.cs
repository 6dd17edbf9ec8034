/*
 * Formats one History log entry as a delimited line of text, plus a matching header line of column
 * names. The constructor fixes the column list: one or two date/time columns chosen by showDate
 * and showTime, then verb, source, target, LCN, type, service and site, in that order. Each column
 * keeps a reference to its row and computes its Value on demand from the row's public Log field,
 * Context and UseUtc. Log must therefore be assigned before FormatRow, and can be reassigned to
 * format further entries with the same columns.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Types;
using Persist;

internal class HistoryRow
{
    /// <summary>
    /// Read by every column's Value at format time but not set by the constructor; calling
    /// FormatRow while Log is null throws NullReferenceException at the first column, which always
    /// reads Stamp.
    /// </summary>
    public History Log;

    private char delimiter;

    /// <summary>
    /// Used only by the site column to map the entry's SoC to a site ID.
    /// </summary>
    private Types.System context;

    /// <summary>
    /// Chooses whether the date/time columns convert Stamp to UTC or to local time.
    /// </summary>
    private bool useUtc;

    /// <summary>
    /// The list order is the left-to-right order of both the header and every row.
    /// </summary>
    private readonly List<Column> columns = new List<Column>();

    public char Delimiter
    {
        get
        {
            return delimiter;
        }
        private set
        {
            delimiter = value;
        }
    }

    public Types.System Context
    {
        get
        {
            return context;
        }
        private set
        {
            context = value;
        }
    }

    public bool UseUtc
    {
        get
        {
            return useUtc;
        }
        private set
        {
            useUtc = value;
        }
    }

    private List<Column> Columns => columns;

    /// <summary>
    /// Both flags give a short-date column followed by a long-time column; one flag gives only that
    /// column; neither gives a single full timestamp column. Example: showDate true and showTime
    /// false gives 8 columns, ShortDate plus the seven fixed ones, while both true gives 9.
    /// </summary>
    public HistoryRow(bool showDate, bool showTime, char delimiter, Types.System context, bool useUtc)
    {
        if (showDate && showTime)
        {
            Columns.Add(item: new ShortDateColumn(owner: this));
            Columns.Add(item: new LongTimeColumn(owner: this));
        }
        else if (showDate)
        {
            Columns.Add(item: new ShortDateColumn(owner: this));
        }
        else if (showTime)
        {
            Columns.Add(item: new LongTimeColumn(owner: this));
        }
        else
        {
            Columns.Add(item: new TimestampColumn(owner: this));
        }
        Columns.Add(item: new VerbColumn(owner: this));
        Columns.Add(item: new SourceColumn(owner: this));
        Columns.Add(item: new TargetColumn(owner: this));
        Columns.Add(item: new LcnColumn(owner: this));
        Columns.Add(item: new TypeColumn(owner: this));
        Columns.Add(item: new ServiceColumn(owner: this));
        Columns.Add(item: new SiteColumn(owner: this));
        // Assigned after the columns are built; this works because the columns read these values
        // only when Value is requested.
        Delimiter = delimiter;
        Context = context;
        UseUtc = useUtc;
    }

    /// <summary>
    /// A separator goes before every name except the first, so N columns produce N-1 separators.
    /// </summary>
    public string FormatHeader()
    {
        StringBuilder stringBuilder = CreateBuilder();
        bool flag = false;
        foreach (Column column in Columns)
        {
            if (flag)
            {
                // The separator comes from AppendFormat with Delimiter as argument 0, not from
                // appending the char directly.
                AppendFormatted(builder: stringBuilder, format: Module.bj<string>(2106914016u), arg: Delimiter);
            }
            AppendText(builder: stringBuilder, text: column.Name);
            flag = true;
        }
        return BuildString(value: stringBuilder);
    }

    /// <summary>
    /// Same join as FormatHeader but over values; here flag is set in the else branch, with the
    /// same result of no leading separator. Values are computed on each call, so the output
    /// reflects Log and the settings as they are at that moment.
    /// </summary>
    public string FormatRow()
    {
        StringBuilder stringBuilder = CreateBuilder();
        bool flag = false;
        foreach (Column column in Columns)
        {
            if (flag)
            {
                AppendFormatted(builder: stringBuilder, format: Module.bi<string>(1556931454u), arg: Delimiter);
            }
            else
            {
                flag = true;
            }
            AppendText(builder: stringBuilder, text: column.Value);
        }
        return BuildString(value: stringBuilder);
    }

    internal static StringBuilder CreateBuilder()
    {
        return new StringBuilder();
    }

    internal static StringBuilder AppendFormatted(StringBuilder builder, string format, object arg)
    {
        return builder.AppendFormat(format, arg);
    }

    internal static StringBuilder AppendText(StringBuilder builder, string text)
    {
        return builder.Append(text);
    }

    internal static string BuildString(object value)
    {
        return value.ToString();
    }

    /// <summary>
    /// Base for every column: it holds the header Name and the owning row, and subclasses override
    /// Value to read from Owner.
    /// </summary>
    private class Column
    {
        public string Name;

        private HistoryRow owner;

        private readonly string value;

        protected HistoryRow Owner
        {
            get
            {
                return owner;
            }
            private set
            {
                owner = value;
            }
        }

        public virtual string Value => value;

        protected Column(string name, HistoryRow owner)
        {
            Name = name;
            Owner = owner;
        }
    }

    /// <summary>
    /// Added only when neither showDate nor showTime is set.
    /// </summary>
    private class TimestampColumn : Column
    {
        public override string Value
        {
            get
            {
                DateTime dateTime = Owner.Log.Stamp;
                // The result depends on Stamp's DateTimeKind: ToLocalTime treats an Unspecified
                // stamp as UTC, ToUniversalTime treats it as local, and a stamp already of the
                // target kind is returned unchanged.
                dateTime = ((!Owner.UseUtc) ? dateTime.ToLocalTime() : dateTime.ToUniversalTime());
                // Date and time together, in the current culture's default pattern.
                return dateTime.ToString();
            }
        }

        public TimestampColumn(HistoryRow owner)
            : base(Module.bf<string>(2700513535u), owner)
        {
        }
    }

    private class ShortDateColumn : Column
    {
        public override string Value
        {
            get
            {
                DateTime dateTime = Owner.Log.Stamp;
                dateTime = ((!Owner.UseUtc) ? dateTime.ToLocalTime() : dateTime.ToUniversalTime());
                // Date part only, in the current culture's short date pattern.
                return dateTime.ToShortDateString();
            }
        }

        public ShortDateColumn(HistoryRow owner)
            : base(Module.bj<string>(744004947u), owner)
        {
        }
    }

    private class LongTimeColumn : Column
    {
        public override string Value
        {
            get
            {
                DateTime dateTime = Owner.Log.Stamp;
                dateTime = ((!Owner.UseUtc) ? dateTime.ToLocalTime() : dateTime.ToUniversalTime());
                // Time of day only, in the long time pattern; the date is dropped.
                return dateTime.ToLongTimeString();
            }
        }

        public LongTimeColumn(HistoryRow owner)
            : base(Module.bj<string>(1581735869u), owner)
        {
        }
    }

    private class VerbColumn : Column
    {
        /// <summary>
        /// Text is whatever ToString of the Log member's type produces.
        /// </summary>
        public override string Value => Owner.Log.Verb.ToString();

        public VerbColumn(HistoryRow owner)
            : base(Module.bg<string>(4117206115u), owner)
        {
        }
    }

    private class SourceColumn : Column
    {
        public override string Value => Owner.Log.Source.ToString();

        public SourceColumn(HistoryRow owner)
            : base(Module.bh<string>(601221388u), owner)
        {
        }
    }

    private class TargetColumn : Column
    {
        public override string Value => Owner.Log.Target.ToString();

        public TargetColumn(HistoryRow owner)
            : base(Module.bg<string>(3813053017u), owner)
        {
        }
    }

    private class TypeColumn : Column
    {
        public override string Value => Owner.Log.Type.ToString();

        public TypeColumn(HistoryRow owner)
            : base(Module.bh<string>(1686373450u), owner)
        {
        }
    }

    private class ServiceColumn : Column
    {
        public override string Value => Owner.Log.Service.ToString();

        public ServiceColumn(HistoryRow owner)
            : base(Module.bf<string>(3157509753u), owner)
        {
        }
    }

    /// <summary>
    /// The constructor adds this column before TypeColumn, so LCN comes before type in the output
    /// even though it is declared later here.
    /// </summary>
    private class LcnColumn : Column
    {
        public override string Value => Owner.Log.LCN.ToString();

        public LcnColumn(HistoryRow owner)
            : base(Module.bi<string>(2309804251u), owner)
        {
        }
    }

    private class SiteColumn : Column
    {
        /// <summary>
        /// Resolves Log.SoC in two steps: first as a key of Context.SitesByLogID, giving that
        /// site's ID, and failing that as a key of Context.Channels, giving the ID of the channel's
        /// site. If neither holds the key the cell is empty, so the row still has the same number
        /// of separators. Example: an SoC found only among channels yields that channel's Site.ID
        /// as decimal text.
        /// </summary>
        public override string Value
        {
            get
            {
                Site site;
                if (GetSitesByLogId(Owner.Context).TryGetValue(Owner.Log.SoC, out site))
                {
                    ushort siteId = GetSiteId(site);
                    return siteId.ToString();
                }
                Channel channel;
                if (Owner.Context.Channels.TryGetValue(Owner.Log.SoC, out channel))
                {
                    ushort siteId = channel.Site.ID;
                    return siteId.ToString();
                }
                return string.Empty;
            }
        }

        public SiteColumn(HistoryRow owner)
            : base(Module.bg<string>(2771567699u), owner)
        {
        }

        internal static ConcurrentDictionary<uint, Site> GetSitesByLogId(Types.System system)
        {
            return system.SitesByLogID;
        }

        internal static ushort GetSiteId(Site site)
        {
            return site.ID;
        }
    }
}
