/*
 * A panel that shows one site's, group's, user's or channel's history in a paged SourceGrid table,
 * with a toolbar of filter toggles above it. A SetDataSource overload builds the Table.History and
 * saved layout, then Initialize copies the span's filter flags into the buttons and loads the last
 * page. Each toggle writes its flag back into the span and calls Reload, which rebuilds the grid
 * from the new row count. Double-clicking a cell opens the group, user, channel or site it names,
 * and Close saves the buttons and layout back before closing the table.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SourceGrid;
using Format;

namespace Controls
{
    /// <summary>
    /// Nothing here works until a SetDataSource overload has run, because table, layout and
    /// Container are all set there.
    /// </summary>
    public class History : Panel
    {
        /// <summary>
        /// The saved column layout of the bound object. Initialize and Update apply it to the grid,
        /// and Close saves the grid back into it.
        /// </summary>
        private UI.Grid layout;
        /// <summary>
        /// Null until a SetDataSource overload runs. Its span holds the filter flags, the Forward
        /// and Reverse row bounds and the scroll setting.
        /// </summary>
        private Table.History table;
        /// <summary>
        /// Gives Factory, which opens tabs on double-click and supplies the default cell colours in
        /// PaintCell.
        /// </summary>
        private Types.IContainer container;
        /// <summary>
        /// The number of rows that Initialize and Reload ask table.Refresh to load.
        /// </summary>
        private const int page = 500;
        private bool syncing;

        public Types.IContainer Container {
            get { return container; }
            set { container = value; }
        }

        /// <summary>
        /// Read through table, so it throws until a data source is bound.
        /// </summary>
        private Types.System system {
            get { return table.system; }
        }

        /// <summary>
        /// Only the grid's mouse and key handlers are wired here. The button Click handlers are
        /// wired in InitializeComponent, and the table's ListChanged handler in Initialize.
        /// </summary>
        public History()
        {
            InitializeComponent();
            grid.MouseDoubleClick += grid_MouseDoubleClick;
            grid.MouseClick += grid_MouseClick;
            grid.KeyDown += grid_KeyDown;
        }

        /// <summary>
        /// Ctrl+C copies the selected rows to the clipboard as tab-delimited text, the header line
        /// first, in HistoryRow's columns. The rows are read from the history as a page is, so a row
        /// the panel has not loaded copies its own record and the loaded page stays as it is.
        /// </summary>
        void grid_KeyDown(Object sender, KeyEventArgs e)
        {
            if (!e.Control || e.KeyCode != Keys.C) return;
            // Selected rows are grid indexes that include the fixed header rows. The read covers
            // everything from the first to the last selected row. For example, rows 3, 4 and 7
            // with one fixed row read 5 records from table index 2, and the loop picks span
            // entries 0, 1 and 4.
            int[] rows = grid.Selection.GetSelectionRegion().GetRowsIndex();
            // With nothing selected, one record is read but the loop has no rows, so only the
            // header line is copied.
            int first = rows.Length > 0 ? rows[0] : grid.FixedRows;
            table.Read(first - grid.FixedRows, rows.Length > 0 ? rows[rows.Length - 1] - first + 1 : 1, (span, cursor) =>
            {
                HistoryRow row = new HistoryRow(true, true, '\t', system, false);
                StringBuilder text = new StringBuilder().AppendLine(row.FormatHeader());
                foreach (int index in rows)
                {
                    row.Log = span.History[index - first];
                    text.AppendLine(row.FormatRow());
                }
                Clipboard.SetText(text.ToString());
            });
        }

        void table_ListChanged(Object sender, ListChangedEventArgs e)
        {
            // Only an added row counts, and only while the scroll toggle is on. The grid then
            // jumps to its last row so the new entry is visible.
            if (e.ListChangedType != ListChangedType.ItemAdded || !table.span.Scroll) return;
            grid.VScrollBar.Value = grid.VScrollBar.Maximum;
        }

        void grid_MouseClick(Object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            // A right-click opens the column chooser for this grid and layout at the clicked
            // point, converted to screen coordinates.
            Columns k = new Columns(grid, layout);
            k.Show();
            k.DesktopLocation = grid.PointToScreen(e.Location);
        }

        void grid_MouseDoubleClick(Object sender, MouseEventArgs e)
        {
            Types.Group group;
            Format.History history;
            Types.User user;
            int index;
            string name;
            Types.Channel channel = table.channel;
            Types.Site site = table.site;
            Types.Verbs verb;
            // A click on a header row gives a negative index and is ignored.
            index = grid.MouseCellPosition.Row - grid.FixedRows;
            if (index < 0) return;
            history = grid.DataSource[index] as Format.History;
            if (history == null) return;
            // The clicked column decides which related object opens: the target, the source, or
            // the channel or site.
            name = grid.Columns[grid.MouseCellPosition.Column].PropertyName;
            if (name == global::Text.TargetIDColumn || name == global::Text.TargetLabelColumn || name == global::Text.TargetTagColumn)
            {
                verb = history.Bind.Verb;
                // Group verbs open the target group and user verbs open the target user. Any other
                // verb, or an ID not found in the system, does nothing.
                switch (verb) {
                  case Types.Verbs.GrantGroup:
                  case Types.Verbs.GrantPatch:
                  case Types.Verbs.ContinueGroup:
                  case Types.Verbs.ContinuePatch:
                  case Types.Verbs.Adds:
                  case Types.Verbs.Drops:
                  case Types.Verbs.Joins:
                  case Types.Verbs.JoinSite:
                  case Types.Verbs.Regroups:
                  case Types.Verbs.MessageGroup:
                  case Types.Verbs.BusyGroup:
                  case Types.Verbs.DenyGroup:
                  case Types.Verbs.EmergencyGroup:
                    if (!system.Groups.TryGetValue(history.Bind.Target, out group)) return;
                    Container.Factory.Activate(group, global::Text.TargetGroupTab);
                    return;
                  case Types.Verbs.GrantUser:
                  case Types.Verbs.ContinueUser:
                  case Types.Verbs.MessageUser:
                  case Types.Verbs.BusyUser:
                  case Types.Verbs.DenyUser:
                  case Types.Verbs.Monitor:
                  case Types.Verbs.Page:
                  case Types.Verbs.PageAck:
                  case Types.Verbs.EmergencyAck:
                  case Types.Verbs.Wipe:
                  case Types.Verbs.Cancel:
                  case Types.Verbs.Checking:
                  case Types.Verbs.Checked:
                    if (!system.Users.TryGetValue(history.Bind.Target, out user)) return;
                    Container.Factory.Activate(user, global::Text.TargetUserTab);
                    return;
                }
                return;
            }
            if (name == global::Text.SourceIDColumn || name == global::Text.SourceLabelColumn || name == global::Text.SourceTagColumn)
            {
                verb = history.Bind.Verb;
                // For most verbs the source is a user. Adds and Drops have a group as their
                // source.
                switch (verb) {
                  case Types.Verbs.GrantGroup:
                  case Types.Verbs.GrantPatch:
                  case Types.Verbs.GrantUser:
                  case Types.Verbs.Joins:
                  case Types.Verbs.JoinSite:
                  case Types.Verbs.Regroups:
                  case Types.Verbs.MessageGroup:
                  case Types.Verbs.BusyGroup:
                  case Types.Verbs.DenyGroup:
                  case Types.Verbs.EmergencyGroup:
                  case Types.Verbs.Login:
                  case Types.Verbs.Logout:
                  case Types.Verbs.Busy:
                  case Types.Verbs.Deny:
                  case Types.Verbs.Emergency:
                  case Types.Verbs.MessageUser:
                  case Types.Verbs.BusyUser:
                  case Types.Verbs.DenyUser:
                  case Types.Verbs.Monitor:
                  case Types.Verbs.Page:
                  case Types.Verbs.PageAck:
                  case Types.Verbs.EmergencyAck:
                  case Types.Verbs.Upload:
                    if (!system.Users.TryGetValue(history.Bind.Source, out user)) return;
                    Container.Factory.Activate(user, global::Text.SourceUserTab);
                    return;
                  case Types.Verbs.Adds:
                  case Types.Verbs.Drops:
                    if (!system.Groups.TryGetValue(history.Bind.Source, out group)) return;
                    Container.Factory.Activate(group, global::Text.SourceGroupTab);
                    return;
                }
                return;
            }
            if (name == global::Text.ChannelColumn || name == global::Text.LabelColumn)
            {
                // A panel bound to a channel uses that channel. Otherwise SoC is looked up as a
                // channel ID, then as a site log ID. A panel bound to a site goes straight to that
                // site when the channel lookup fails.
                if (channel == null && !system.Channels.TryGetValue(history.Bind.SoC, out channel))
                {
                    if (site == null && !system.SitesByLogID.TryGetValue(history.Bind.SoC, out site)) return;
                    Container.Factory.Activate(site, global::Text.ChannelSiteTab);
                    return;
                }
                Container.Factory.Activate(channel, global::Text.ChannelTab);
                return;
            }
            if (name == global::Text.SiteColumn)
            {
                // Same lookup as the channel column. When a channel is found, its owning site is
                // opened instead of the channel.
                if (channel == null && !system.Channels.TryGetValue(history.Bind.SoC, out channel))
                {
                    if (site == null && !system.SitesByLogID.TryGetValue(history.Bind.SoC, out site)) return;
                    Container.Factory.Activate(site, global::Text.SiteTab);
                    return;
                }
                Container.Factory.Activate(channel.Site, global::Text.SiteOfChannelTab);
            }
        }

        void scrollButton_Click(Object e, EventArgs r)
        {
            // Only stores the flag. table_ListChanged reads it when rows are added.
            table.span.Scroll = scrollButton.Checked;
        }

        /// <summary>
        /// Reloads the grid after a filter toggle changed the row count. before is the count taken
        /// before the change, so callers must read table.Count before they touch the span. Nothing
        /// happens when the count is unchanged.
        /// </summary>
        void Reload(long before)
        {
            // shift is the change in row count from the filter toggle. Forward and Reverse move by
            // that amount and are clamped to the range 0 to the new count.
            long shift;
            long more = table.Count;
            long start;
            shift = more - before;
            if (shift == 0) return;
            table.span.Forward.Row += shift;
            table.span.Reverse.Row += shift;
            if (table.span.Reverse.Row < 0) table.span.Reverse.Row = 0;
            if (table.span.Forward.Row > more) table.span.Forward.Row = more;

            // The grid is detached while the table refreshes and is rebound afterwards.
            grid.SuspendLayout();
            grid.DataSource = null;
            // The view starts one screen above the end. For example, 1000 rows and 30 visible rows
            // give a start of 970, and fewer rows than the screen holds give 0.
            start = table.Count;
            if (start > grid.VisibleRows) start -= grid.VisibleRows;
            else start = 0;
            table.span.Reverse.Row = start;
            table.Refresh(start, page);
            grid.DataSource = table;
            // The scroll bar's maximum and value are both set to start, so the view opens at the
            // newest rows.
            grid.VScrollBar.Maximum = (int)start;
            grid.VScrollBar.Value = (int)start;
            table.Invalidate(grid.VScrollBar.Value, grid.VisibleRows);
            grid.Invalidate();
            grid.ResumeLayout();
        }

        void hiddenButton_Click(Object e, EventArgs r)
        {
            long count;
            // While Initialize copies span values into the buttons, syncing is set, so these handlers
            // do nothing and the table is not reloaded.
            if (syncing) return;
            // Take the count before the filter changes, because Reload works from the difference.
            count = table.Count;
            table.span.Hide = hiddenButton.Checked;
            Reload(count);
        }

        void denialsButton_Click(Object e, EventArgs r)
        {
            long count;
            // Same pattern as hiddenButton_Click: skip while syncing, take the count, set the
            // flag, then call Reload with the old count.
            if (syncing) return;
            count = table.Count;
            table.span.Denials = denialsButton.Checked;
            Reload(count);
        }

        void patchesButton_Click(Object e, EventArgs r)
        {
            long count;
            if (syncing) return;
            count = table.Count;
            table.span.Patches = patchesButton.Checked;
            Reload(count);
        }

        void pagesButton_Click(Object e, EventArgs r)
        {
            long count;
            if (syncing) return;
            count = table.Count;
            table.span.Pages = pagesButton.Checked;
            Reload(count);
        }

        void secureButton_Click(Object e, EventArgs r)
        {
            long count;
            if (syncing) return;
            count = table.Count;
            table.span.Secure = secureButton.Checked;
            Reload(count);
        }

        void groupButton_Click(Object e, EventArgs r)
        {
            long count;
            if (syncing) return;
            count = table.Count;
            table.span.Group = groupButton.Checked;
            Reload(count);
        }

        void userButton_Click(Object e, EventArgs r)
        {
            long count;
            if (syncing) return;
            count = table.Count;
            table.span.User = userButton.Checked;
            Reload(count);
        }

        void joinsButton_Click(Object e, EventArgs r)
        {
            long count;
            if (syncing) return;
            count = table.Count;
            table.span.Joins = joinsButton.Checked;
            Reload(count);
        }

        void dataButton_Click(Object e, EventArgs r)
        {
            long count;
            if (syncing) return;
            count = table.Count;
            table.span.Data = dataButton.Checked;
            Reload(count);
        }

        /// <summary>
        /// Applies the option font to every toolbar button. The grid gets the options theme first
        /// and then its saved layout.
        /// </summary>
        public void Update(Options options)
        {
            dataButton.Font = options.Font;
            denialsButton.Font = options.Font;
            joinsButton.Font = options.Font;
            groupButton.Font = options.Font;
            userButton.Font = options.Font;
            secureButton.Font = options.Font;
            pagesButton.Font = options.Font;
            patchesButton.Font = options.Font;
            hiddenButton.Font = options.Font;
            scrollButton.Font = options.Font;
            // The layout is applied after the options theme, so the saved column settings are what
            // remain on the grid.
            Theme.Apply(grid, options);
            Theme.Apply(grid, layout);
        }

        void History_Resize(Object e, EventArgs r)
        {
            System.Drawing.Size size;
            // The grid keeps its top offset below the toolbar and fills the rest of the client
            // area. For example, a 695 by 403 client with the grid at Y 29 gives a 695 by 374
            // grid.
            size = ClientSize;
            this.SuspendLayout();
            size.Height -= grid.Location.Y;
            grid.Size = size;
            this.ResumeLayout();
        }

        /// <summary>
        /// Runs for each cell before it is drawn, and sets the colours on the column's shared
        /// data-cell view. Those colours therefore apply only to the cell being painted at that
        /// moment.
        /// </summary>
        void PaintCell(CellContext e)
        {
            int opaque, fore, back;
            DataGridColumn column;
            if (e.Position.Row < e.Grid.FixedRows) return;
            Format.History history = table[e.Position.Row - e.Grid.FixedRows] as Format.History;
            // Adding this value to a 24-bit RGB colour sets alpha to 255. For example, 0x00FF0000
            // becomes 0xFFFF0000, which is opaque red.
            opaque = -16777216;
            column = grid.Columns[e.Position.Column];
            // A row that gives no colours for this column falls back to the container theme's data
            // colours.
            if (history.GetColors(column.PropertyName, out fore, out back) == false)
            {
                fore = Container.Factory.Theme.DataFore;
                back = Container.Factory.Theme.DataBack;
            }
            column.DataCell.View.BackColor = System.Drawing.Color.FromArgb(opaque + back);
            column.DataCell.View.ForeColor = System.Drawing.Color.FromArgb(opaque + fore);
        }
   
        /// <summary>
        /// Every overload sets Container, table and layout before Initialize, which depends on all
        /// three.
        /// </summary>
        public void SetDataSource(Types.Site site, Types.IContainer container)
        {
            Container = container;
            layout = site.uiHistory;
            table = new Table.History(site, container);
            Initialize();
        }

        public void SetDataSource(Types.Group group, Types.IContainer container)
        {
            Container = container;
            table = new Table.History(group, container);
            layout = group.uiHistory;
            Initialize();
        }

        public void SetDataSource(Types.User user, Types.IContainer container)
        {
            Container = container;
            table = new Table.History(user, container);
            layout = user.uiHistory;
            Initialize();
        }

        public void SetDataSource(Types.Channel channel, Types.IContainer container)
        { 
            Container = container;
            table = new Table.History(channel, container);
            layout = channel.uiHistory;
            Initialize();
        }

        /// <summary>
        /// Needs Container, layout and table set first; every SetDataSource overload sets them and then
        /// calls this.
        /// </summary>
        void Initialize()
        {
            long more, start;
            int index;

            Theme.Apply(grid, layout);
            // Setting Checked here would otherwise reach the toggle handlers. syncing makes them
            // return early.
            syncing = true;
            joinsButton.Checked = table.span.Joins;
            groupButton.Checked = table.span.Group;
            userButton.Checked = table.span.User;
            dataButton.Checked = table.span.Data;
            secureButton.Checked = table.span.Secure;
            pagesButton.Checked = table.span.Pages;
            patchesButton.Checked = table.span.Patches;
            denialsButton.Checked = table.span.Denials;
            hiddenButton.Checked = table.span.Hide;
            scrollButton.Checked = table.span.Scroll;
            syncing = false;
            more = table.Count;
            // Show at most the last page (500) rows. For example, 1200 rows give a start of 700, and
            // Forward is 700 plus the page size, capped at 1200.
            start = Math.Max(more - page, 0L);
            table.span.Reverse.Row = start;
            // Forward uses the span's own Page size rather than the page constant.
            table.span.Forward.Row = start + table.span.Page;
            if (table.span.Forward.Row > more) table.span.Forward.Row = more;
            grid.SelectionMode = GridSelectionMode.Column;
            grid.AllowDrop = false;
            grid.SuspendLayout();
            // The grid is ordered ascending so the newest rows sit at the bottom, where the scroll
            // bar is placed below.
            table.span.Ascending = true;
            table.AllowNew = false;
            table.Refresh(start, page);
            // Subscribed on every bind, so the auto-scroll handler runs whenever rows are added.
            table.ListChanged += table_ListChanged;
            grid.DataSource = table;
            index = grid.VScrollBar.Maximum;
            grid.VScrollBar.Value = index;

            // Combine adds this painter and keeps any painter already attached; the one added by an
            // earlier bind is removed first, so each cell is painted once.
            grid.CellPainting = (Action<CellContext>)Delegate.Remove(grid.CellPainting, new Action<CellContext>(PaintCell));
            grid.CellPainting = (Action<CellContext>)Delegate.Combine(grid.CellPainting, new Action<CellContext>(PaintCell));
            foreach (DataGridColumn column in grid.Columns)
            {
                // The stretch and minimum-size flags are added to each column's existing auto-size
                // mode, keeping the flags it already had.
                column.AutoSizeMode = column.AutoSizeMode | SourceGrid.AutoSizeMode.EnableStretch | SourceGrid.AutoSizeMode.MinimumSize;
            }
            grid.ResumeLayout();
        }

        /// <summary>
        /// Copy the button states and column layout back into the span and the saved layout before the table
        /// closes, so they are restored next time. A panel that was never bound has no table and does
        /// nothing.
        /// </summary>
        public void Close()
        {
            if (table == null) return;
            if (table.span != null)
            {
                Theme.Save(grid, layout);
                table.span.User = userButton.Checked;
                table.span.Hide = hiddenButton.Checked;
                table.span.Group = groupButton.Checked;
                table.span.Data = dataButton.Checked;
                table.span.Denials = denialsButton.Checked;
                table.span.Joins = joinsButton.Checked;
                table.span.Pages = pagesButton.Checked;
                table.span.Scroll = scrollButton.Checked;
                table.span.Secure = secureButton.Checked;
                table.span.Patches = patchesButton.Checked;
            }
            // The span is written before the table closes, so the saved flags are in place when it
            // closes.
            table.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip;
        /// <summary>
        /// Each toolbar button matches one span flag. Initialize reads the flags, the Click
        /// handlers write them, and Close writes them all back.
        /// </summary>
        private ToolStripButton joinsButton;
        private ToolStripButton groupButton;
        private ToolStripButton userButton;
        private ToolStripButton dataButton;
        private ToolStripButton secureButton;
        private ToolStripButton pagesButton;
        private ToolStripButton patchesButton;
        private ToolStripButton denialsButton;
        private ToolStripButton hiddenButton;
        private ToolStripButton scrollButton;
        private SourceGrid.DataGrid grid;

        /// <summary>
        /// Every button has CheckOnClick set, so Checked has already toggled by the time its Click
        /// handler copies it into the span.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.joinsButton = new System.Windows.Forms.ToolStripButton();
            this.groupButton = new System.Windows.Forms.ToolStripButton();
            this.userButton = new System.Windows.Forms.ToolStripButton();
            this.dataButton = new System.Windows.Forms.ToolStripButton();
            this.secureButton = new System.Windows.Forms.ToolStripButton();
            this.pagesButton = new System.Windows.Forms.ToolStripButton();
            this.patchesButton = new System.Windows.Forms.ToolStripButton();
            this.denialsButton = new System.Windows.Forms.ToolStripButton();
            this.hiddenButton = new System.Windows.Forms.ToolStripButton();
            this.scrollButton = new System.Windows.Forms.ToolStripButton();
            this.grid = new SourceGrid.DataGrid();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.joinsButton,
            this.groupButton,
            this.userButton,
            this.dataButton,
            this.secureButton,
            this.pagesButton,
            this.patchesButton,
            this.denialsButton,
            this.hiddenButton,
            this.scrollButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "mToolStrip";
            this.toolStrip.Size = new System.Drawing.Size(655, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // mCheckBoxSecure
            // 
            this.joinsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.joinsButton.Name = "mCheckBoxSecure";
            this.joinsButton.Size = new System.Drawing.Size(23, 22);
            this.joinsButton.Text = global::Text.JoinsButton;
            this.joinsButton.CheckOnClick = true;
            this.joinsButton.Click += new System.EventHandler(this.joinsButton_Click);
            // 
            // mCheckBoxJoins
            // 
            this.groupButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.groupButton.Name = "mCheckBoxJoins";
            this.groupButton.Size = new System.Drawing.Size(23, 22);
            this.groupButton.Text = global::Text.GroupsButton;
            this.groupButton.CheckOnClick = true;
            this.groupButton.Click += new System.EventHandler(this.groupButton_Click);
            // 
            // mCheckBoxUser
            // 
            this.userButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.userButton.Name = "mCheckBoxUser";
            this.userButton.Size = new System.Drawing.Size(23, 22);
            this.userButton.Text = global::Text.UsersButton;
            this.userButton.CheckOnClick = true;
            this.userButton.Click += new System.EventHandler(this.userButton_Click);
            // 
            // mCheckBoxData
            // 
            this.dataButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.dataButton.Name = "mCheckBoxData";
            this.dataButton.Size = new System.Drawing.Size(23, 22);
            this.dataButton.Text = global::Text.DataButton;
            this.dataButton.CheckOnClick = true;
            this.dataButton.Click += new System.EventHandler(this.dataButton_Click);
            // 
            // mCheckBoxSecretCode
            // 
            this.secureButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.secureButton.Name = "mCheckBoxSecretCode";
            this.secureButton.Size = new System.Drawing.Size(23, 22);
            this.secureButton.Text = global::Text.SecureButton;
            this.secureButton.CheckOnClick = true;
            this.secureButton.Click += new System.EventHandler(this.secureButton_Click);
            // 
            // mCheckBoxPages
            // 
            this.pagesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pagesButton.Name = "mCheckBoxPages";
            this.pagesButton.Size = new System.Drawing.Size(23, 22);
            this.pagesButton.Text = global::Text.PagesButton;
            this.pagesButton.CheckOnClick = true;
            this.pagesButton.Click += new System.EventHandler(this.pagesButton_Click);
            // 
            // mCheckBoxPatches
            // 
            this.patchesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.patchesButton.Name = "mCheckBoxPatches";
            this.patchesButton.Size = new System.Drawing.Size(23, 22);
            this.patchesButton.Text = global::Text.PatchesButton;
            this.patchesButton.CheckOnClick = true;
            this.patchesButton.Click += new System.EventHandler(this.patchesButton_Click);
            // 
            // mCheckBoxDenials
            // 
            this.denialsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.denialsButton.Name = "mCheckBoxDenials";
            this.denialsButton.Size = new System.Drawing.Size(23, 22);
            this.denialsButton.Text = global::Text.DenialsButton;
            this.denialsButton.CheckOnClick = true;
            this.denialsButton.Click += new System.EventHandler(this.denialsButton_Click);
            // 
            // mCheckBoxHidden
            // 
            this.hiddenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.hiddenButton.Name = "mCheckBoxHidden";
            this.hiddenButton.Size = new System.Drawing.Size(23, 22);
            this.hiddenButton.Text = global::Text.HiddenButton;
            this.hiddenButton.CheckOnClick = true;
            this.hiddenButton.Click += new System.EventHandler(this.hiddenButton_Click);
            // 
            // mCheckBoxAscending
            // 
            this.scrollButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.scrollButton.Name = "mCheckBoxAscending";
            this.scrollButton.Size = new System.Drawing.Size(23, 22);
            this.scrollButton.Text = global::Text.ScrollButton;
            this.scrollButton.CheckOnClick = true;
            this.scrollButton.Click += new System.EventHandler(this.scrollButton_Click);
            // 
            // mDataGrid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grid.Location = new System.Drawing.Point(0, 29);
            this.grid.Margin = new System.Windows.Forms.Padding(0);
            this.grid.Name = "mDataGrid";
            this.grid.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid.Size = new System.Drawing.Size(692, 377);
            this.grid.TabIndex = 1;
            // 
            // History
            // 
            this.Controls.Add(this.grid);
            this.Controls.Add(this.toolStrip);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Resize += new System.EventHandler(this.History_Resize);
            this.Size = new System.Drawing.Size(695, 403);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
