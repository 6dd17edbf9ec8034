using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SourceGrid;
using Format;
using T = Types;

namespace Controls
{
    public class History : Panel
    {
        private UI.Grid gb;
        private Table.History gc;
        private Types.IContainer gd;
        private const int ge = 500;
        private bool gf;

        public Types.IContainer Container {
            get { return gd; }
            set { gd = value; }
        }

        private Types.System system {
            get { return gc.system; }
        }

        public History()
        {
            InitializeComponent();
            gs.MouseDoubleClick += gw;
            gs.MouseClick += gv;
            gs.KeyDown += hk;
        }

        /// <summary>
        /// Ctrl+C copies the selected rows to the clipboard as tab-delimited text, the header line
        /// first, in HistoryRow's columns. The rows are read from the history as a page is, so a row
        /// the panel has not loaded copies its own record and the loaded page stays as it is.
        /// </summary>
        void hk(Object e, KeyEventArgs r)
        {
            if (!r.Control || r.KeyCode != Keys.C) return;
            int[] rows = gs.Selection.GetSelectionRegion().GetRowsIndex();
            int first = rows.Length > 0 ? rows[0] : gs.FixedRows;
            gc.Read(first - gs.FixedRows, rows.Length > 0 ? rows[rows.Length - 1] - first + 1 : 1, (span, cursor) =>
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

        /// <summary>
        /// Keeps the newest entry in view as rows arrive, but only while auto-scroll is on. Other
        /// list changes never move the scroll bar.
        /// </summary>
        void gu(Object e, ListChangedEventArgs r)
        {
            if (r.ListChangedType != ListChangedType.ItemAdded || !gc.span.Scroll) return;
            gs.VScrollBar.Value = gs.VScrollBar.Maximum;
        }

        /// <summary>
        /// Right click opens the column chooser at the mouse position on screen.
        /// </summary>
        void gv(Object e, MouseEventArgs r)
        {
            if (r.Button != MouseButtons.Right) return;
            Columns k = new Columns(gs, gb);
            k.Show();
            k.DesktopLocation = gs.PointToScreen(r.Location);
        }

        /// <summary>
        /// Opens the item linked to the double-clicked cell. Verbs not listed in a column's switch,
        /// and clicks on other columns, do nothing.
        /// </summary>
        void gw(Object e, MouseEventArgs r)
        {
            Types.Group group;
            Format.History history;
            Types.User user;
            int index;
            string name;
            Types.Channel channel = gc.channel;
            Types.Site site = gc.site;
            Types.Verbs verb;
            // Grid rows include the fixed header rows, so a negative index means the click was on
            // a header.
            index = gs.MouseCellPosition.Row - gs.FixedRows;
            if (index < 0) return;
            history = gs.DataSource[index] as Format.History;
            if (history == null) return;
            // The clicked column's property name decides what opens: the target, the source, or
            // the channel or site the entry belongs to.
            name = gs.Columns[gs.MouseCellPosition.Column].PropertyName;
            if (name == global::Text.TargetIDColumn || name == global::Text.TargetLabelColumn || name == global::Text.TargetTagColumn)
            {
                verb = history.Bind.Verb;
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
                    // An unknown target id does nothing rather than opening an empty view.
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
                // A channel or site this panel is bound to comes first. Only when neither is set
                // is the entry's SoC id looked up, first as a channel and then as a site log id.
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
                if (channel == null && !system.Channels.TryGetValue(history.Bind.SoC, out channel))
                {
                    if (site == null && !system.SitesByLogID.TryGetValue(history.Bind.SoC, out site)) return;
                    Container.Factory.Activate(site, global::Text.SiteTab);
                    return;
                }
                // This column opens the site that owns the channel, not the channel itself.
                Container.Factory.Activate(channel.Site, global::Text.SiteOfChannelTab);
            }
        }

        /// <summary>
        /// Only turns auto-scroll on or off; the rows are not reloaded.
        /// </summary>
        void gx(Object e, EventArgs r)
        {
            gc.span.Scroll = gr.Checked;
        }

        /// <summary>
        /// Reloads the grid after a filter toggle changed the row count. e is the count taken
        /// before the change, so callers must read gc.Count before they touch the span. Nothing
        /// happens when the count is unchanged.
        /// </summary>
        void gy(long e)
        {
            long index;
            long more = gc.Count;
            long key;
            // The change in row count caused by the toggle that just changed. For example, 1000
            // rows before and 1200 after shift both span rows by 200.
            index = more - e;
            if (index == 0) return;
            gc.span.Forward.Row += index;
            gc.span.Reverse.Row += index;
            // Keep the shifted span inside 0..Count after the shift.
            if (gc.span.Reverse.Row < 0) gc.span.Reverse.Row = 0;
            if (gc.span.Forward.Row > more) gc.span.Forward.Row = more;

            // Detach the grid while the table reloads so it never reads rows from a half-rebuilt
            // window.
            gs.SuspendLayout();
            gs.DataSource = null;
            key = gc.Count;
            // Put the window at the end of the log with one screenful visible, e.g. 1200 rows and
            // 30 visible rows give a start of 1170; if every row fits, start at 0.
            if (key > gs.VisibleRows) key -= gs.VisibleRows;
            else key = 0;
            gc.span.Reverse.Row = key;
            gc.Refresh(key, ge);
            gs.DataSource = gc;
            gs.VScrollBar.Maximum = (int)key;
            gs.VScrollBar.Value = (int)key;
            gc.Invalidate(gs.VScrollBar.Value, gs.VisibleRows);
            gs.Invalidate();
            gs.ResumeLayout();
        }

        void gz(Object e, EventArgs r)
        {
            long a;
            // While Initialize copies span values into the buttons, gf is set, so these handlers
            // do nothing and the table is not reloaded.
            if (gf) return;
            // Take the count before the filter changes, because gy works from the difference.
            a = gc.Count;
            gc.span.Hide = gq.Checked;
            gy(a);
        }

        void ha(Object e, EventArgs r)
        {
            long a;
            if (gf) return;
            a = gc.Count;
            gc.span.Denials = gp.Checked;
            gy(a);
        }

        void hb(Object e, EventArgs r)
        {
            long a;
            if (gf) return;
            a = gc.Count;
            gc.span.Patches = go.Checked;
            gy(a);
        }

        void hc(Object e, EventArgs r)
        {
            long a;
            if (gf) return;
            a = gc.Count;
            gc.span.Pages = gn.Checked;
            gy(a);
        }

        void hd(Object e, EventArgs r)
        {
            long a;
            if (gf) return;
            a = gc.Count;
            gc.span.Secure = gm.Checked;
            gy(a);
        }

        void he(Object e, EventArgs r)
        {
            long a;
            if (gf) return;
            a = gc.Count;
            gc.span.Group = gj.Checked;
            gy(a);
        }

        void hf(Object e, EventArgs r)
        {
            long a;
            if (gf) return;
            a = gc.Count;
            gc.span.User = gk.Checked;
            gy(a);
        }

        void hg(Object e, EventArgs r)
        {
            long a;
            if (gf) return;
            a = gc.Count;
            gc.span.Joins = gi.Checked;
            gy(a);
        }

        void hh(Object e, EventArgs r)
        {
            long a;
            if (gf) return;
            a = gc.Count;
            gc.span.Data = gl.Checked;
            gy(a);
        }

        /// <summary>
        /// Applies the option font to every toolbar button. The grid gets the options theme first
        /// and then its saved layout from gb.
        /// </summary>
        public void Update(Options options)
        {
            gl.Font = options.Font;
            gp.Font = options.Font;
            gi.Font = options.Font;
            gj.Font = options.Font;
            gk.Font = options.Font;
            gm.Font = options.Font;
            gn.Font = options.Font;
            go.Font = options.Font;
            gq.Font = options.Font;
            gr.Font = options.Font;
            Theme.Apply(gs, options);
            Theme.Apply(gs, gb);
        }

        /// <summary>
        /// The grid sits under the toolbar, so its height is the client height minus the grid's
        /// top.
        /// </summary>
        void hi(Object e, EventArgs r)
        {
            System.Drawing.Size size;
            size = ClientSize;
            this.SuspendLayout();
            size.Height -= gs.Location.Y;
            gs.Size = size;
            this.ResumeLayout();
        }

        /// <summary>
        /// Colours each data cell from its entry. When the entry gives no colours for the column,
        /// the theme's data colours are used. Header rows are left as they are.
        /// </summary>
        void hj(CellContext e)
        {
            int column1, column2, color1;
            DataGridColumn column3;
            if (e.Position.Row < e.Grid.FixedRows) return;
            Format.History history = gc[e.Position.Row - e.Grid.FixedRows] as Format.History;
            column1 = -16777216;
            column3 = gs.Columns[e.Position.Column];
            if (history.GetColors(column3.PropertyName, out column2, out color1) == false)
            {
                column2 = Container.Factory.Theme.DataFore;
                color1 = Container.Factory.Theme.DataBack;
            }
            column3.DataCell.View.BackColor = System.Drawing.Color.FromArgb(column1 + color1);
            column3.DataCell.View.ForeColor = System.Drawing.Color.FromArgb(column1 + column2);
        }
   
        public void SetDataSource(Types.Site site, Types.IContainer container)
        {
            Container = container;
            gb = site.uiHistory;
            gc = new Table.History(site, container);
            Initialize();
        }

        public void SetDataSource(Types.Group group, Types.IContainer container)
        {
            Container = container;
            gc = new Table.History(group, container);
            gb = group.uiHistory;
            Initialize();
        }

        public void SetDataSource(Types.User user, Types.IContainer container)
        {
            Container = container;
            gc = new Table.History(user, container);
            gb = user.uiHistory;
            Initialize();
        }

        public void SetDataSource(Types.Channel channel, Types.IContainer container)
        { 
            Container = container;
            gc = new Table.History(channel, container);
            gb = channel.uiHistory;
            Initialize();
        }

        /// <summary>
        /// Needs Container, gb and gc set first; every SetDataSource overload sets them and then
        /// calls this.
        /// </summary>
        void Initialize()
        {
            long more, key;
            int index;

            Theme.Apply(gs, gb);
            // Sync the buttons from the saved span without the click handlers reloading.
            gf = true;
            gi.Checked = gc.span.Joins;
            gj.Checked = gc.span.Group;
            gk.Checked = gc.span.User;
            gl.Checked = gc.span.Data;
            gm.Checked = gc.span.Secure;
            gn.Checked = gc.span.Pages;
            go.Checked = gc.span.Patches;
            gp.Checked = gc.span.Denials;
            gq.Checked = gc.span.Hide;
            gr.Checked = gc.span.Scroll;
            gf = false;
            more = gc.Count;
            // Show at most the last ge (500) rows. For example, 1200 rows give a start of 700, and
            // Forward is 700 plus the page size, capped at 1200.
            key = Math.Max(more - ge, 0L);
            gc.span.Reverse.Row = key;
            gc.span.Forward.Row = key + gc.span.Page;
            if (gc.span.Forward.Row > more) gc.span.Forward.Row = more;
            gs.SelectionMode = GridSelectionMode.Column;
            gs.AllowDrop = false;
            gs.SuspendLayout();
            gc.span.Ascending = true;
            gc.AllowNew = false;
            gc.Refresh(key, ge);
            // Subscribe before binding so auto-scroll follows rows added from now on.
            gc.ListChanged += gu;
            gs.DataSource = gc;
            index = gs.VScrollBar.Maximum;
            gs.VScrollBar.Value = index;

            // Combine adds this painter and keeps any painter already attached; the one added by an
            // earlier bind is removed first, so each cell is painted once.
            gs.CellPainting = (Action<CellContext>)Delegate.Remove(gs.CellPainting, new Action<CellContext>(hj));
            gs.CellPainting = (Action<CellContext>)Delegate.Combine(gs.CellPainting, new Action<CellContext>(hj));
            foreach (DataGridColumn column in gs.Columns)
            {
                // Add stretch and minimum size to each column's existing auto-size flags instead
                // of replacing them.
                column.AutoSizeMode = column.AutoSizeMode | SourceGrid.AutoSizeMode.EnableStretch | SourceGrid.AutoSizeMode.MinimumSize;
            }
            gs.ResumeLayout();
        }

        /// <summary>
        /// Copy the button states and column layout back into the span and gb before the table
        /// closes, so they are restored next time. A panel that was never bound has no gc and does
        /// nothing.
        /// </summary>
        public void Close()
        {
            if (gc == null) return;
            if (gc.span != null)
            {
                Theme.Save(gs, gb);
                gc.span.User = gk.Checked;
                gc.span.Hide = gq.Checked;
                gc.span.Group = gj.Checked;
                gc.span.Data = gl.Checked;
                gc.span.Denials = gp.Checked;
                gc.span.Joins = gi.Checked;
                gc.span.Pages = gn.Checked;
                gc.span.Scroll = gr.Checked;
                gc.span.Secure = gm.Checked;
                gc.span.Patches = go.Checked;
            }
            gc.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (gg != null) gg.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer
        private System.ComponentModel.IContainer gg;
        private System.Windows.Forms.ToolStrip gh;
        private ToolStripButton gi;
        private ToolStripButton gj;
        private ToolStripButton gk;
        private ToolStripButton gl;
        private ToolStripButton gm;
        private ToolStripButton gn;
        private ToolStripButton go;
        private ToolStripButton gp;
        private ToolStripButton gq;
        private ToolStripButton gr;
        private SourceGrid.DataGrid gs;

        private void InitializeComponent()
        {
            this.gh = new System.Windows.Forms.ToolStrip();
            this.gi = new System.Windows.Forms.ToolStripButton();
            this.gj = new System.Windows.Forms.ToolStripButton();
            this.gk = new System.Windows.Forms.ToolStripButton();
            this.gl = new System.Windows.Forms.ToolStripButton();
            this.gm = new System.Windows.Forms.ToolStripButton();
            this.gn = new System.Windows.Forms.ToolStripButton();
            this.go = new System.Windows.Forms.ToolStripButton();
            this.gp = new System.Windows.Forms.ToolStripButton();
            this.gq = new System.Windows.Forms.ToolStripButton();
            this.gr = new System.Windows.Forms.ToolStripButton();
            this.gs = new SourceGrid.DataGrid();
            this.gh.SuspendLayout();
            this.SuspendLayout();
            // 
            // gh
            // 
            this.gh.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gi,
            this.gj,
            this.gk,
            this.gl,
            this.gm,
            this.gn,
            this.go,
            this.gp,
            this.gq,
            this.gr});
            this.gh.Location = new System.Drawing.Point(0, 0);
            this.gh.Name = "mToolStrip";
            this.gh.Size = new System.Drawing.Size(655, 25);
            this.gh.TabIndex = 0;
            // 
            // mCheckBoxSecure
            // 
            this.gi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gi.Name = "mCheckBoxSecure";
            this.gi.Size = new System.Drawing.Size(23, 22);
            this.gi.Text = global::Text.JoinsButton;
            this.gi.CheckOnClick = true;
            this.gi.Click += new System.EventHandler(this.hg);
            // 
            // mCheckBoxJoins
            // 
            this.gj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gj.Name = "mCheckBoxJoins";
            this.gj.Size = new System.Drawing.Size(23, 22);
            this.gj.Text = global::Text.GroupsButton;
            this.gj.CheckOnClick = true;
            this.gj.Click += new System.EventHandler(this.he);
            // 
            // mCheckBoxUser
            // 
            this.gk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gk.Name = "mCheckBoxUser";
            this.gk.Size = new System.Drawing.Size(23, 22);
            this.gk.Text = global::Text.UsersButton;
            this.gk.CheckOnClick = true;
            this.gk.Click += new System.EventHandler(this.hf);
            // 
            // mCheckBoxData
            // 
            this.gl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gl.Name = "mCheckBoxData";
            this.gl.Size = new System.Drawing.Size(23, 22);
            this.gl.Text = global::Text.DataButton;
            this.gl.CheckOnClick = true;
            this.gl.Click += new System.EventHandler(this.hh);
            // 
            // mCheckBoxSecretCode
            // 
            this.gm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gm.Name = "mCheckBoxSecretCode";
            this.gm.Size = new System.Drawing.Size(23, 22);
            this.gm.Text = global::Text.SecureButton;
            this.gm.CheckOnClick = true;
            this.gm.Click += new System.EventHandler(this.hd);
            // 
            // mCheckBoxPages
            // 
            this.gn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gn.Name = "mCheckBoxPages";
            this.gn.Size = new System.Drawing.Size(23, 22);
            this.gn.Text = global::Text.PagesButton;
            this.gn.CheckOnClick = true;
            this.gn.Click += new System.EventHandler(this.hc);
            // 
            // mCheckBoxPatches
            // 
            this.go.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.go.Name = "mCheckBoxPatches";
            this.go.Size = new System.Drawing.Size(23, 22);
            this.go.Text = global::Text.PatchesButton;
            this.go.CheckOnClick = true;
            this.go.Click += new System.EventHandler(this.hb);
            // 
            // mCheckBoxDenials
            // 
            this.gp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gp.Name = "mCheckBoxDenials";
            this.gp.Size = new System.Drawing.Size(23, 22);
            this.gp.Text = global::Text.DenialsButton;
            this.gp.CheckOnClick = true;
            this.gp.Click += new System.EventHandler(this.ha);
            // 
            // mCheckBoxHidden
            // 
            this.gq.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gq.Name = "mCheckBoxHidden";
            this.gq.Size = new System.Drawing.Size(23, 22);
            this.gq.Text = global::Text.HiddenButton;
            this.gq.CheckOnClick = true;
            this.gq.Click += new System.EventHandler(this.gz);
            // 
            // mCheckBoxAscending
            // 
            this.gr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gr.Name = "mCheckBoxAscending";
            this.gr.Size = new System.Drawing.Size(23, 22);
            this.gr.Text = global::Text.ScrollButton;
            this.gr.CheckOnClick = true;
            this.gr.Click += new System.EventHandler(this.gx);
            // 
            // mDataGrid
            // 
            this.gs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gs.Location = new System.Drawing.Point(0, 29);
            this.gs.Margin = new System.Windows.Forms.Padding(0);
            this.gs.Name = "mDataGrid";
            this.gs.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.gs.Size = new System.Drawing.Size(692, 377);
            this.gs.TabIndex = 1;
            // 
            // History
            // 
            this.Controls.Add(this.gs);
            this.Controls.Add(this.gh);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Resize += new System.EventHandler(this.hi);
            this.Size = new System.Drawing.Size(695, 403);
            this.gh.ResumeLayout(false);
            this.gh.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
