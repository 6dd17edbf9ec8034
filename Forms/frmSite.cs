/*
 * Shows one site, or several sites of a system, in a tabbed window with a property sheet and grids
 * of channels, calls, peers, patches and band plans. With one site, the constructor hooks the
 * site's Changed and Removed events, frmSite_Load builds one table per grid (chosen by protocol)
 * and applies the layouts the site stores, and frmSite_FormClosed saves those layouts back,
 * unhooks the events and closes the tables. With several sites, Bind is null, Multi holds the
 * sites, and loading leaves only the general page, with a sheet that edits them together. The
 * toolbar handlers find their page through PageOf and then act on that page's grid or sheet. The
 * window's place and size go into the site's frame, and the splitter position is stored in the
 * site minus one call-grid row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using Types;
using Format;
using UI;
using SourceGrid;
using Message = System.Windows.Forms.Message;

namespace Forms
{
    public partial class frmSite : Form
    {
        /// <summary>
        /// Owner of the window: Activate, Journal, Close and Container go through the Factory
        /// property, while Options and Browse are reached on the concrete type.
        /// </summary>
        private Factory factory;

        public Types.IFactory Factory => factory;

        /// <summary>
        /// The single site shown; null when the window shows several sites, which is how most
        /// handlers tell the two modes apart.
        /// </summary>
        private Types.Site bind;

        public Types.Site Bind
        {
            get { return bind; }
            private set { bind = value; }
        }

        /// <summary>
        /// The sites shown together; the single-site constructor never sets it, so it is null in
        /// that mode.
        /// </summary>
        private List<Types.Site> multi;

        public List<Types.Site> Multi
        {
            get { return multi; }
            private set { multi = value; }
        }

        /// <summary>
        /// Takes the single site's system, or else the first of Multi, so in multi mode Multi must
        /// hold at least one site.
        /// </summary>
        private Types.System system => Bind?.System ?? Multi[0].System;

        /// <summary>
        /// Stays empty until Close(reason) or the first FormClosing fills it; FormClosed passes it
        /// to the journal.
        /// </summary>
        private string closeReason = String.Empty;
        /// <summary>
        /// Names and display names of the site sheet's properties; Bind_Changed refreshes the sheet
        /// only for a change named here.
        /// </summary>
        private List<string> propertyNames = new List<string>();
        /// <summary>
        /// Per-site tables behind the grids; only one channel table and one peer table are built
        /// for a protocol, so the others stay null and are closed with ?. on exit.
        /// </summary>
        private Table.ChannelAnalog channelAnalog;
        private Table.ChannelMixed channelMixed;
        private Table.ChannelP25 channelP25;
        private Table.Call calls;
        private Table.Patch patches;
        private Table.PeerSite peerSites;
        private Table.PeerP25 peerP25;
        private Table.Band bands;
        /// <summary>
        /// Built in the single-site constructor only to read its property names, and dissolved on
        /// close; in multi mode it stays null.
        /// </summary>
        private Format.Site siteFormat;

        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private TabPage tabGeneral;
        private TabPage tabChannels;
        private TabPage tabFields;
        private PropertyGrid siteGrid;
        private PropertyGrid fieldGrid;
        private SourceGrid.DataGrid channelGrid;
        private TabPage tabCalls;
        private TabPage tabBands;
        private TabPage tabHistory;
        private SourceGrid.DataGrid callGrid;
        private SourceGrid.DataGrid peerGrid;
        private SourceGrid.DataGrid bandGrid;
        private SplitContainer splitContainer;
        /// <summary>
        /// Each page has its own toolbar, and their items line up by role, so the same command is
        /// handled once for every page.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private ToolStripButton toolStripButton10;
        private ToolStripButton toolStripButton11;
        private ToolStripButton toolStripButton12;
        private ToolStripButton toolStripButton13;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton14;
        private ToolStripButton toolStripButton15;
        private ToolStripButton toolStripButton16;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButton17;
        private ToolStripButton toolStripButton18;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton19;
        private ToolStripButton toolStripButton20;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolStripButton21;
        private ToolStripButton toolStripButton22;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolStripButton23;
        private ToolStripButton toolStripButton24;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton toolStripButton25;
        private ToolStrip toolStrip3;
        private ToolStripButton toolStripButton26;
        private ToolStripButton toolStripButton27;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton toolStripButton28;
        private ToolStripButton toolStripButton29;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripDropDownButton toolStripDropDownButton3;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton toolStripButton30;
        private ToolStripButton toolStripButton31;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton toolStripButton32;
        private ToolStripButton toolStripButton33;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton toolStripButton34;
        private ToolStripButton toolStripButton35;
        private ToolStripButton toolStripButton36;
        private ToolStripButton toolStripButton37;
        private ToolStripButton toolStripButton38;
        private ToolStrip toolStrip4;
        private ToolStripButton toolStripButton39;
        private ToolStripButton toolStripButton40;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton toolStripButton41;
        private ToolStripButton toolStripButton42;
        private ToolStripDropDownButton toolStripDropDownButton4;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton toolStripButton43;
        private ToolStripButton toolStripButton44;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton toolStripButton45;
        private ToolStripButton toolStripButton46;
        private ToolStripLabel toolStripLabel3;
        private ToolStripButton toolStripButton47;
        private ToolStripButton toolStripButton48;
        private ToolStripButton toolStripButton49;
        private ToolStripButton toolStripButton50;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripButton toolStripButton51;
        private ToolStripButton toolStripButton52;
        private ToolStripButton toolStripButton53;
        private ToolStripButton toolStripButton54;
        private ToolStripButton toolStripButton55;
        private ToolStripButton toolStripButton56;
        private ToolStripButton toolStripButton57;
        /// <summary>
        /// Shows the health of the VFO following the control channel, from Health(); hidden in
        /// multi mode.
        /// </summary>
        private ToolStripProgressBar progressBar;
        private TabPage tabPatches;
        private ToolStrip toolStrip5;
        private SourceGrid.DataGrid patchGrid;
        private ToolStripButton toolStripButton58;
        private ToolStripButton toolStripButton59;
        private ToolStripButton toolStripButton60;
        private ToolStripButton toolStripButton61;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripDropDownButton toolStripDropDownButton5;
        private ToolStripButton toolStripButton62;
        private ToolStripButton toolStripButton63;
        private ToolStripButton toolStripButton64;
        private ToolStripButton toolStripButton65;
        private ToolStripButton toolStripButton66;
        private ToolStripButton toolStripButton67;
        private ToolStrip toolStrip6;
        private ToolStrip toolStrip7;
        private ToolStripButton toolStripButton68;
        private ToolStripButton toolStripButton69;
        private ToolStripButton toolStripButton70;
        private ToolStripButton toolStripButton71;
        private ToolStripButton toolStripButton72;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripMenuItem toolStripMenuItem17;
        private ToolStripMenuItem toolStripMenuItem18;
        private ToolStripDropDownButton toolStripDropDownButton6;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripButton toolStripButton73;
        private ToolStripButton toolStripButton74;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripButton toolStripButton75;
        private ToolStripButton toolStripButton76;
        private ToolStripLabel toolStripLabel4;
        private ToolStripButton toolStripButton77;
        private ToolStripButton toolStripButton78;
        private ToolStripButton toolStripButton79;
        private ToolStripButton toolStripButton80;
        private ToolStripButton toolStripButton81;
        private ToolStripButton toolStripButton82;
        private ToolStripMenuItem toolStripMenuItem19;
        private ToolStripMenuItem toolStripMenuItem20;
        private ToolStripMenuItem toolStripMenuItem21;
        private ToolStripDropDownButton toolStripDropDownButton7;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripButton toolStripButton83;
        private ToolStripButton toolStripButton84;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripButton toolStripButton85;
        private ToolStripButton toolStripButton86;
        private ToolStripLabel toolStripLabel5;
        private ToolStripButton toolStripButton87;
        private ToolStripButton toolStripButton88;
        private ToolStripButton toolStripButton89;
        private ToolStripLabel toolStripLabel6;
        /// <summary>
        /// History panel for the single site; it is given the container before its data source.
        /// </summary>
        private Controls.History history;

        /// <summary>
        /// Single-site window: it hooks the site before the controls exist, places itself from the
        /// site's frame, and gathers the property names that Bind_Changed checks.
        /// </summary>
        public frmSite(Factory owner, Types.Site site)
        {
            factory = owner;
            // Manual start position lets Forms.Factory.StartPosition place the window from
            // Bind.Frame below, rather than having Windows choose the place.
            this.StartPosition = FormStartPosition.Manual;
            Bind = site;
            Bind.Changed += Bind_Changed;
            Bind.Removed += Bind_Removed;
            this.Load += frmSite_Loaded;
            this.Shown += frmSite_Shown;
            InitializeComponent();
            // Runs after InitializeComponent, so the designer's own size and place do not override
            // the frame's.
            Forms.Factory.StartPosition(this, Bind.Frame);
            // Lets a splitter that was held back by a small window grow again when the container
            // grows.
            splitContainer.Resize += splitContainer_Resize;
            siteFormat = Format.Factory.Site(site, false, false);

            // For example, a property named Hz shown as Frequency adds both names, so a change
            // reported under either one refreshes the sheet; a display name equal to the name is
            // added once.
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(siteFormat.GetType()))
            {
                propertyNames.Add(property.Name);
                if (!String.IsNullOrEmpty(property.DisplayName) && property.DisplayName != property.Name)
                    propertyNames.Add(property.DisplayName);
            }
        }

        /// <summary>
        /// Multi-site window: it hooks no site events, does no frame placement and builds no
        /// siteFormat, so the close and change paths that depend on them do nothing here.
        /// </summary>
        public frmSite(Factory owner, List<Types.Site> sites)
        {
            factory = owner;
            InitializeComponent();
            Multi = sites;
        }

        /// <summary>
        /// Sets up the window for the current mode, ending with Update(factory.Options) in both
        /// modes.
        /// </summary>
        private void frmSite_Load(object sender, EventArgs e)
        {
            bool primary, secondary;
            Format.IFormat idFormat;

            // Multi mode: the title shows the system ID and the number of sites, and the sheet
            // gets one Format.Site per site, so PropertyGrid shows the properties they share and
            // edits apply to all of them.
            if (Bind == null)
            {
                idFormat = Format.Factory.Format(system.Protocol, system.Store);
                this.Text = String.Format("{0} • {1}", idFormat.System(system.ID), Multi.Count);

                List<Format.Site> formats = new List<Format.Site>();
                foreach (Types.Site site in Multi)
                    formats.Add(new Format.Site(site, false, true));
                siteGrid.SelectedObjects = formats.ToArray();

                // Pages that need a single site are removed and the health bar is hidden; the
                // return skips all per-site setup below.
                tabControl.TabPages.Remove(tabFields);
                tabControl.TabPages.Remove(tabHistory);
                progressBar.Available = false;
                tabControl.TabPages.Remove(tabChannels);
                tabControl.TabPages.Remove(tabPatches);
                tabControl.TabPages.Remove(tabCalls);
                tabControl.TabPages.Remove(tabBands);
                Update(factory.Options);
                return;
            }

            // The toolbars hide one matching button on LTR systems and another on APCOP25 systems,
            // the same one on each of the seven toolbars.
            switch (Bind.System.Protocol)
            {
                case Protocols.LTR:
                    primary = false;
                    break;

                default:
                    primary = true;
                    break;
            }

            toolStripButton5.Visible = primary;
            toolStripButton30.Visible = primary;
            toolStripButton83.Visible = primary;
            toolStripButton21.Visible = primary;
            toolStripButton62.Visible = primary;
            toolStripButton73.Visible = primary;
            toolStripButton43.Visible = primary;

            switch (Bind.System.Protocol)
            {
                case Protocols.APCOP25:
                    secondary = false;
                    break;

                default:
                    secondary = true;
                    break;
            }

            toolStripButton6.Visible = secondary;
            toolStripButton31.Visible = secondary;
            toolStripButton63.Visible = secondary;
            toolStripButton74.Visible = secondary;
            toolStripButton84.Visible = secondary;
            toolStripButton22.Visible = secondary;
            toolStripButton44.Visible = secondary;

            // Title has the form "system • site • label", with the IDs formatted for the system's
            // protocol and store.
            idFormat = Format.Factory.Format(system.Protocol, system.Store);
            this.Text = String.Format("{0} • {1} • {2}", idFormat.System(system.ID), idFormat.Site(Bind.ID), Bind.Label);
            // This sheet object is a second Format.Site, apart from siteFormat; FormClosed
            // dissolves both.
            siteGrid.SelectedObject = Format.Factory.Site(Bind, false, false);
            fieldGrid.SelectedObject = new Format.SiteInfo(Bind);
            channelGrid.AutoStretchColumnsToFitWidth = true;
            channelGrid.MouseDown += channelGrid_MouseDown;
            channelGrid.MouseUp += channelGrid_MouseUp;

            // The sheets carry their expand-state holders in Tag: the site's own Info for the site
            // sheet, and a fresh UI.Info for the fields sheet.
            siteGrid.Tag = Bind.Info;
            UI.Info info = new UI.Info();
            fieldGrid.Tag = info;
            // The saved expand state of the site's properties is applied after the property grid
            // has been given its object.
            global::Controls.Theme.Apply(siteGrid, Bind.Info);

            history.Container = Factory.Container;
            history.SetDataSource(Bind, Factory.Container);

            // APCOP25 gets a P25 channel table, Motorola a mixed one, and every other protocol an
            // analog one, so exactly one of the three fields is set.
            switch (Bind.System.Protocol)
            {
                case Protocols.APCOP25:
                    channelP25 = new Table.ChannelP25(Bind);
                    channelGrid.DataSource = channelP25;
                    break;

                case Protocols.Motorola:
                    channelMixed = new Table.ChannelMixed(Bind);
                    channelGrid.DataSource = channelMixed;
                    break;

                default:
                    channelAnalog = new Table.ChannelAnalog(Bind);
                    channelGrid.DataSource = channelAnalog;
                    break;
            }

            // As with every grid here, the saved layout is applied only after the grid has its
            // table.
            global::Controls.Theme.Apply(channelGrid, Bind.uiChannels);

            calls = new Table.Call(Bind);
            callGrid.AutoStretchColumnsToFitWidth = true;
            callGrid.DataSource = calls;
            global::Controls.Theme.Apply(callGrid, Bind.uiCalls);
            // The splitter sits below the site's stored split plus one row of the call grid's
            // font and 2 pixels. For example, a height of 200 and a font height of 13 give 215.
            splitContainer.SplitterDistance = Split(Bind.Split + callGrid.Font.Height + 2);
            callGrid.CellPainting += callGrid_CellPainting;
            callGrid.MouseDown += callGrid_MouseDown;
            callGrid.MouseUp += callGrid_MouseUp;

            // APCOP25 sites list P25 peers, and every other protocol lists peer sites;
            // RebuildList_Click repeats this choice.
            if (Bind.System.Protocol == Protocols.APCOP25)
            {
                peerP25 = new Table.PeerP25(Bind);
                peerGrid.DataSource = peerP25;
            }
            else
            {
                peerSites = new Table.PeerSite(Bind);
                peerGrid.DataSource = peerSites;
            }

            peerGrid.AutoStretchColumnsToFitWidth = true;
            global::Controls.Theme.Apply(peerGrid, Bind.uiPeers);
            peerGrid.MouseDown += peerGrid_MouseDown;
            peerGrid.MouseUp += peerGrid_MouseUp;

            // Patches are built from the system's Delegate rather than from the site, so they
            // cover the whole system.
            patches = new Table.Patch(Bind.System.Delegate);
            patchGrid.AutoStretchColumnsToFitWidth = true;
            patchGrid.DataSource = patches;
            global::Controls.Theme.Apply(patchGrid, Bind.uiPatches);
            patchGrid.MouseDown += patchGrid_MouseDown;
            patchGrid.MouseUp += patchGrid_MouseUp;

            bands = new Table.Band(Bind);
            bandGrid.DataSource = bands;
            bandGrid.AutoStretchColumnsToFitWidth = true;
            // Band column widths come from the site's saved band plan layout.
            global::Controls.Theme.Apply(bandGrid, Bind.uiBandplans);

            // Each toggle button shows Collapse while its grid is visible and Expand while it is
            // hidden, and the toggle handlers keep this in step.
            toolStripButton47.Image = bandGrid.Visible ? Icons.Collapse : Icons.Expand;
            bandGrid.MouseDown += bandGrid_MouseDown;
            toolStripButton9.Image = channelGrid.Visible ? Icons.Collapse : Icons.Expand;

            // The band table is built either way; only its page is dropped for protocols without
            // band plans.
            if (!Types.Band.Supports(system.Protocol))
                tabControl.TabPages.Remove(tabBands);

            Update(factory.Options);
        }

        /// <summary>
        /// A reason set by Close(reason) is kept; otherwise the CloseReason name, such as
        /// UserClosing, is recorded.
        /// </summary>
        private void frmSite_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (closeReason == String.Empty)
                closeReason = e.CloseReason.ToString();
            // Clears any cancel set earlier in the closing chain, so the window always closes.
            e.Cancel = false;
        }

        /// <summary>
        /// Only the single-site mode has events, layouts and tables to hand back.
        /// </summary>
        private void frmSite_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Bind == null)
                return;

            // Unhooking first stops the site from raising its events into a window that is being
            // disposed.
            Bind.Changed -= Bind_Changed;
            Bind.Removed -= Bind_Removed;
            // The layouts are saved while the grids still hold their tables.
            global::Controls.Theme.Save(channelGrid, Bind.uiChannels);
            global::Controls.Theme.Save(callGrid, Bind.uiCalls);
            global::Controls.Theme.Save(peerGrid, Bind.uiPeers);
            global::Controls.Theme.Save(patchGrid, Bind.uiPatches);
            global::Controls.Theme.Save(bandGrid, Bind.uiBandplans);
            // The inverse of the load-time offset: a splitter at 215 with a font height of 13
            // stores 200.
            Bind.Split = splitContainer.SplitterDistance - callGrid.Font.Height - 2;
            history.Close();
            Factory.Journal(Bind, closeReason);

            // The null-conditional calls close only the tables that loading built for this
            // protocol.
            channelP25?.Close();
            channelMixed?.Close();
            channelAnalog?.Close();
            calls?.Close();
            peerP25?.Close();
            peerSites?.Close();
            patches?.Close();
            bands?.Close();
            // Both sheet objects are dissolved: the one that supplied property names and the one
            // shown in the sheet.
            siteFormat.Dissolve();
            (siteGrid.SelectedObject as Format.Site)?.Dissolve();
        }

        /// <summary>
        /// Closes the window for the given reason, which the journal records.
        /// </summary>
        public void Close(string reason)
        {
            // The reason is set before Close so that FormClosing keeps it instead of the system's
            // close reason.
            closeReason = reason;
            Close();
        }

        /// <summary>
        /// Selects the tab whose caption is the given text; other texts leave the selection.
        /// </summary>
        public void SetTab(string tab)
        {
            foreach (TabPage page in tabControl.TabPages)
                if (page.Text == tab)
                {
                    tabControl.SelectedTab = page;
                    return;
                }
        }

        /// <summary>
        /// Reapplies the display options to every control; load calls it last, and it can be called
        /// again with new options.
        /// </summary>
        public void Update(Format.Options options)
        {
            global::Controls.Theme.Apply(tabControl, options);
            global::Controls.Theme.Apply(siteGrid, options);
            global::Controls.Theme.Apply(fieldGrid, options);
            global::Controls.Theme.Apply(channelGrid, options);
            global::Controls.Theme.Apply(callGrid, options);
            global::Controls.Theme.Apply(peerGrid, options);
            global::Controls.Theme.Apply(bandGrid, options);
            global::Controls.Theme.Apply(patchGrid, options);
            // The history panel is bound for a single site only; several sites drop its tab.
            if (Bind != null)
                history.Update(options);
        }

        /// <summary>
        /// Because these handlers are hooked only here, the placement made from the frame in the
        /// constructor is not written back into the frame.
        /// </summary>
        private void frmSite_Loaded(object sender, EventArgs e)
        {
            // A single site keeps the window's place and size in its frame.
            this.LocationChanged += frmSite_LocationChanged;
            this.SizeChanged += frmSite_SizeChanged;
            // The second export item of each toolbar starts disabled and is offered for a single
            // site.
            foreach (ToolStripItem item in new ToolStripItem[] { toolStripMenuItem2, toolStripMenuItem5, toolStripMenuItem8, toolStripMenuItem11, toolStripMenuItem14, toolStripMenuItem17, toolStripMenuItem20 })
                item.Enabled = true;
        }

        /// <summary>
        /// Takes the first health reading once the window is on screen; later readings come from
        /// Bind_Changed.
        /// </summary>
        private void frmSite_Shown(object sender, EventArgs e)
        {
            Health();
        }

        /// <summary>
        /// A minimised window's position is not stored, so the frame keeps the last normal place,
        /// while the Minimized flag always follows the current state.
        /// </summary>
        private void frmSite_LocationChanged(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                Bind.Frame.Left = Location.X;
                Bind.Frame.Top = Location.Y;
            }
            Bind.Frame.Minimized = WindowState == FormWindowState.Minimized;
        }

        /// <summary>
        /// As with location, the size is stored only when the window is not minimised, so restoring
        /// it gives back the normal size.
        /// </summary>
        private void frmSite_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                Bind.Frame.Wide = Size.Width;
                Bind.Frame.High = Size.Height;
            }
            Bind.Frame.Minimized = WindowState == FormWindowState.Minimized;
        }

        /// <summary>
        /// Site changes can be raised off the UI thread; BeginInvoke posts the same call back to
        /// the UI thread without waiting.
        /// </summary>
        private void Bind_Changed(Types.Site site, string name)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Types.Site, string>(Bind_Changed), site, name);
                return;
            }
            // The window can close between the post and its run, so a disposed window ignores the
            // call.
            if (IsDisposed)
                return;
            // An empty name refreshes everything; otherwise only a shown property refreshes the
            // property grid.
            if (name == String.Empty || propertyNames.Contains(name))
                siteGrid.Refresh();
            // Health is refreshed on every change, whatever its name, since the followed VFO can
            // change with any of them.
            Health();
        }

        /// <summary>
        /// Posted to the UI thread like Bind_Changed; the handler unhooks itself and leaves the
        /// closing to Factory.Close with the removal reason.
        /// </summary>
        private void Bind_Removed(Types.Site site, string reason)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Types.Site, string>(Bind_Removed), site, reason);
                return;
            }
            site.Removed -= Bind_Removed;
            Factory.Close(site, reason);
        }

        /// <summary>
        /// Keeps a splitter distance inside the container, which a stored split larger than the
        /// window would leave.
        /// </summary>
        private int Split(int distance)
        {
            int most = splitContainer.Height - splitContainer.Panel2MinSize - splitContainer.SplitterWidth;
            if (most < splitContainer.Panel1MinSize)
                return splitContainer.SplitterDistance;
            return Math.Max(splitContainer.Panel1MinSize, Math.Min(distance, most));
        }

        /// <summary>
        /// Only moves the splitter down toward the stored split, never up, so a splitter the user
        /// has moved further down stays where it is.
        /// </summary>
        private void splitContainer_Resize(object sender, EventArgs e)
        {
            // A split cut short by a small window comes back when the window grows.
            if (Bind == null)
                return;
            int wanted = Split(Bind.Split + callGrid.Font.Height + 2);
            if (splitContainer.SplitterDistance < wanted)
                splitContainer.SplitterDistance = wanted;
        }

        /// <summary>
        /// Shows the health of the VFO that follows the site's control channel.
        /// </summary>
        private void Health()
        {
            if (Bind == null)
                return;
            Types.VFO vfo = Bind.Control?.Follow;
            int value = vfo == null ? 0 : (int)(vfo.Health * 100);
            // Clamped to the bar's range, since setting Value outside Minimum and Maximum throws.
            progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, value));
            progressBar.ForeColor = value >= 50 ? System.Drawing.Color.Green : System.Drawing.Color.Red;
        }

        #region Grids

        /// <summary>
        /// The data row under the mouse, or null over a header.
        /// </summary>
        private static object MouseRow(SourceGrid.DataGrid grid)
        {
            return RowAt(grid, grid.MouseCellPosition.Row);
        }

        /// <summary>
        /// Turns a grid row into a data index by skipping the fixed header rows: with one header
        /// row, grid row 3 is data row 2, and row 0 gives -1 and so null; rows past the end give
        /// null too.
        /// </summary>
        private static object RowAt(SourceGrid.DataGrid grid, int position)
        {
            int row = position - grid.FixedRows;
            if (row < 0 || grid.DataSource == null || row >= grid.DataSource.Count)
                return null;
            return grid.DataSource[row];
        }

        /// <summary>
        /// Only a right click opens the column chooser for the given layout, placed at the mouse in
        /// screen coordinates once it is shown.
        /// </summary>
        private static void ShowColumns(SourceGrid.DataGrid grid, UI.Grid layout, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            global::Controls.Columns columns = new global::Controls.Columns(grid, layout);
            columns.Show();
            columns.DesktopLocation = grid.PointToScreen(e.Location);
        }

        /// <summary>
        /// A left double click on a data row opens its channel; header rows give no row and are
        /// ignored.
        /// </summary>
        private void channelGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 2 && MouseRow(channelGrid) is Format.Channel row)
                Factory.Activate(row.Bind, String.Empty);
        }

        private void channelGrid_MouseUp(object sender, MouseEventArgs e)
        {
            ShowColumns(channelGrid, Bind.uiChannels, e);
        }

        private void callGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // Calls with no channel are skipped.
            if (e.Button == MouseButtons.Left && e.Clicks == 2 && MouseRow(callGrid) is Format.Call row && row.Bind != null)
                Factory.Activate(row.Bind, String.Empty);
        }

        private void callGrid_MouseUp(object sender, MouseEventArgs e)
        {
            ShowColumns(callGrid, Bind.uiCalls, e);
        }

        /// <summary>
        /// Colours each call cell from the call's own colours for that column; header rows and
        /// calls without a channel keep the grid's normal look.
        /// </summary>
        private void callGrid_CellPainting(CellContext context)
        {
            int fore, back;
            // The alpha mask makes the stored 24-bit colours opaque.
            int alpha = -16777216;
            Format.Call call = RowAt(callGrid, context.Position.Row) as Format.Call;
            if (call == null || call.Bind == null)
                return;
            // For example, a stored fore of 0xFF0000 becomes opaque red once the alpha mask is
            // added.
            call.GetColors(callGrid.Columns[context.Position.Column].PropertyName, out fore, out back);
            context.Cell.View.ForeColor = System.Drawing.Color.FromArgb(alpha + fore);
            context.Cell.View.BackColor = System.Drawing.Color.FromArgb(alpha + back);
        }

        private void peerGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // Peers with no linked site are ignored.
            if (e.Button == MouseButtons.Left && e.Clicks == 2 && MouseRow(peerGrid) is Format.Peer row && row.Bind.Neighbor != null)
                Factory.Activate(row.Bind.Neighbor, String.Empty);
        }

        private void peerGrid_MouseUp(object sender, MouseEventArgs e)
        {
            ShowColumns(peerGrid, Bind.uiPeers, e);
        }

        private void patchGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // A double click opens the group of the column it lands on: the super group or the
            // subordinate one.
            if (e.Button != MouseButtons.Left || e.Clicks != 2 || !(MouseRow(patchGrid) is Format.Patch row))
                return;
            int column = patchGrid.MouseCellPosition.Column;
            // Row-header columns carry no group.
            if (column < patchGrid.FixedColumns)
                return;
            string name = patchGrid.Columns[column].PropertyName;
            // Any column whose property name contains "Subord" opens the subordinate group; every
            // other data column opens the super group.
            if (name.Contains("Subord"))
                Factory.Activate(row.Bind.Subord, String.Empty);
            else
                Factory.Activate(row.Bind.Super, String.Empty);
        }

        private void patchGrid_MouseUp(object sender, MouseEventArgs e)
        {
            ShowColumns(patchGrid, Bind.uiPatches, e);
        }

        private void bandGrid_MouseDown(object sender, MouseEventArgs e)
        {
            ShowColumns(bandGrid, Bind.uiBandplans, e);
        }

        /// <summary>
        /// Scrolls a grid to its last row and selects it, after a row was added.
        /// </summary>
        private static void SelectLast(SourceGrid.DataGrid grid)
        {
            int count = grid.DataSource.Count;
            if (count == 0)
                return;
            grid.VScrollBar.Maximum = Math.Max(grid.VScrollBar.Minimum, count - grid.VisibleRows + 1);
            grid.VScrollBar.Value = grid.VScrollBar.Maximum;
            grid.Selection.ResetSelection(false);
            // The data index count - 1 is moved past the header rows to get the grid row.
            grid.Selection.SelectRow(count - 1 + grid.FixedRows, true);
        }

        #endregion

        #region Toolbars

        // Every toolbar calls the same handler for the same command; the handler tells the pages
        // apart by the toolbar of the item that was clicked.

        private TabPage PageOf(object sender)
        {
            ToolStripItem item = sender as ToolStripItem;
            while (item != null && item.OwnerItem != null)
                item = item.OwnerItem;
            return item?.Owner?.Parent as TabPage;
        }

        /// <summary>
        /// On this form the tabCalls page holds the peer grid and the tabHistory page the call
        /// grid; LayoutOf and the handlers below use the same pairing.
        /// </summary>
        private SourceGrid.DataGrid GridOf(TabPage page)
        {
            if (page == tabChannels) return channelGrid;
            if (page == tabCalls) return peerGrid;
            if (page == tabBands) return bandGrid;
            if (page == tabHistory) return callGrid;
            if (page == tabPatches) return patchGrid;
            return null;
        }

        /// <summary>
        /// Any page not matched, null included, falls through to the patch layout.
        /// </summary>
        private UI.Grid LayoutOf(TabPage page)
        {
            if (page == tabChannels) return Bind.uiChannels;
            if (page == tabCalls) return Bind.uiPeers;
            if (page == tabBands) return Bind.uiBandplans;
            if (page == tabHistory) return Bind.uiCalls;
            return Bind.uiPatches;
        }

        /// <summary>
        /// Only the fields page uses the fields sheet; every other page, and null, uses the site
        /// sheet.
        /// </summary>
        private PropertyGrid SheetOf(TabPage page)
        {
            return page == tabFields ? fieldGrid : siteGrid;
        }

        /// <summary>
        /// Keeps only the selected rows of type T, in the order the grid gives them, and drops rows
        /// of any other type.
        /// </summary>
        private static List<T> Selected<T>(SourceGrid.DataGrid grid) where T : class
        {
            List<T> rows = new List<T>();
            foreach (object row in grid.SelectedDataRows)
                if (row is T item)
                    rows.Add(item);
            return rows;
        }

        /// <summary>
        /// A list of one in single mode, or Multi itself in multi mode.
        /// </summary>
        private List<Types.Site> Sites => Bind != null ? new List<Types.Site> { Bind } : Multi;

        /// <summary>Opens the system of the site.</summary>
        private void OpenSystem_Click(object sender, EventArgs e)
        {
            Factory.Activate(system, String.Empty);
        }

        /// <summary>Opens what the selected rows of the page stand for.</summary>
        private void OpenSelected_Click(object sender, EventArgs e)
        {
            TabPage page = PageOf(sender);
            if (page == tabChannels)
            {
                List<Types.Channel> channels = Selected<Format.Channel>(channelGrid).Select(row => row.Bind).ToList();
                // One channel opens alone, and several open together through the list form of
                // Activate.
                if (channels.Count == 1)
                    Factory.Activate(channels[0], String.Empty);
                else if (channels.Count > 1)
                    Factory.Activate(channels, String.Empty);
            }
            else if (page == tabCalls)
            {
                foreach (Format.Peer peer in Selected<Format.Peer>(peerGrid))
                    if (peer.Bind.Neighbor != null)
                        Factory.Activate(peer.Bind.Neighbor, String.Empty);
            }
            else if (page == tabBands)
            {
                // Gathers the channels whose LCN lies within each selected band, inclusive: a band
                // of 100 to 119 takes LCNs 100 through 119, and overlapping bands add a shared
                // channel once per band.
                List<Types.Channel> channels = new List<Types.Channel>();
                foreach (Format.Band band in Selected<Format.Band>(bandGrid))
                    channels.AddRange(Bind.Channels.Values.Where(channel => channel.LCN >= band.Bind.Lo && channel.LCN <= band.Bind.Hi));
                if (channels.Count > 0)
                    Factory.Activate(channels, String.Empty);
            }
            else if (page == tabHistory)
            {
                List<Types.Channel> channels = Selected<Format.Call>(callGrid).Where(row => row.Bind != null).Select(row => row.Bind).ToList();
                if (channels.Count > 0)
                    Factory.Activate(channels, String.Empty);
            }
            else if (page == tabPatches)
            {
                // Each selected patch opens only its super group.
                foreach (Format.Patch patch in Selected<Format.Patch>(patchGrid))
                    Factory.Activate(patch.Bind.Super, String.Empty);
            }
        }

        /// <summary>Browses the system on RadioReference.</summary>
        private void BrowseSystem_Click(object sender, EventArgs e)
        {
            factory.Browse(system.SID);
        }

        /// <summary>Imports an XML file into a store of its own and merges it.</summary>
        private void ImportXml_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.DefaultExt = "xml";
                dialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                dialog.RestoreDirectory = true;
                dialog.Title = toolStripButton3.Text;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                Types.Store store = new Types.Store(Origins.Import);
                if (Persist.XML.Import(dialog.FileName, store))
                    Factory.Container.Store.Merge(store);
                store.Clear();
            }
        }

        /// <summary>Merges a duplicate of the site, chosen in the MergeDupe dialog, into it.</summary>
        private void MergeDuplicate_Click(object sender, EventArgs e)
        {
            if (Bind == null)
                return;
            using (MergeDupe dialog = new MergeDupe(Bind))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK || dialog.Choice == null)
                    return;
                Bind.Merge(dialog.Choice);
                dialog.Choice.Remove("Merge");
            }
        }

        /// <summary>Exports the system to a file in the documents folder and opens it.</summary>
        private void Export(Func<string, Types.System, string> exporter)
        {
            string path = exporter(Environment.GetFolderPath(Environment.SpecialFolder.Personal), system);
            Factory.Journal(system, path);
            try
            {
                System.Diagnostics.Process.Start(path, String.Empty);
            }
            catch (Exception exception)
            {
                Factory.Journal(path, exception);
            }
        }

        private void ExportXml_Click(object sender, EventArgs e)
        {
            Export(Persist.XML.Export);
        }

        private void ExportExcel_Click(object sender, EventArgs e)
        {
            Export(Persist.Excel.Export);
        }

        private void ExportPdf_Click(object sender, EventArgs e)
        {
            Export(Persist.PDF.Export);
        }

        /// <summary>Deletes the selected rows of the page, or opens the talkers of the calls.</summary>
        private void DeleteSelected_Click(object sender, EventArgs e)
        {
            TabPage page = PageOf(sender);
            if (page == tabChannels)
                foreach (Format.Channel channel in Selected<Format.Channel>(channelGrid))
                    channel.Bind.Remove("Delete");
            else if (page == tabCalls)
                foreach (Format.Peer peer in Selected<Format.Peer>(peerGrid))
                    peer.Bind.Remove("Delete");
            else if (page == tabBands)
                foreach (Format.Band band in Selected<Format.Band>(bandGrid))
                    band.Bind.Remove("Delete");
            else if (page == tabHistory)
            {
                // Calls without a channel or without a source are skipped.
                foreach (Format.Call call in Selected<Format.Call>(callGrid))
                    if (call.Bind?.Source != null)
                        Factory.Activate(call.Bind.Source, String.Empty);
            }
            else if (page == tabPatches)
                foreach (Format.Patch patch in Selected<Format.Patch>(patchGrid))
                    patch.Bind.Remove("Delete");
        }

        /// <summary>Refreshes the property sheets.</summary>
        private void RefreshSheets_Click(object sender, EventArgs e)
        {
            siteGrid.Refresh();
            fieldGrid.Refresh();
        }

        /// <summary>Shows the column chooser of the page's grid; on patches, re-parents.</summary>
        private void ChooseColumns_Click(object sender, EventArgs e)
        {
            TabPage page = PageOf(sender);
            if (page == tabPatches)
            {
                // The subordinate group of each selected patch becomes a child of its super group.
                foreach (Format.Patch patch in Selected<Format.Patch>(patchGrid))
                    patch.Bind.Subord.Super = patch.Bind.Super;
                patchGrid.Refresh();
                return;
            }
            SourceGrid.DataGrid grid = GridOf(page);
            // The general and fields pages have no grid.
            if (grid == null)
                return;
            global::Controls.Columns columns = new global::Controls.Columns(grid, LayoutOf(page));
            columns.Show();
        }

        /// <summary>Sorts the property sheet alphabetically or by category.</summary>
        private void SortSheet_Click(object sender, EventArgs e)
        {
            PropertyGrid sheet = SheetOf(PageOf(sender));
            sheet.PropertySort = sheet.PropertySort == PropertySort.Alphabetical ? PropertySort.CategorizedAlphabetical : PropertySort.Alphabetical;
        }

        /// <summary>Deletes the site, or the sites, after asking.</summary>
        private void DeleteSite_Click(object sender, EventArgs e)
        {
            // The count in the question is 1 in single mode and the number of sites in multi mode.
            List<Types.Site> sites = Sites;
            if (MessageBox.Show(this, String.Format("Delete {0} site(s)?", sites.Count), Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            foreach (Types.Site site in sites)
                site.Remove("Delete");
            // In single mode the window is left to the site's Removed event, which Bind_Removed
            // passes to Factory.Close; in multi mode no site event is hooked, so the window closes
            // itself.
            if (Bind == null)
                Close();
        }

        private void CloseWindow_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Rebuilds the peer list or the history of the page.</summary>
        private void RebuildList_Click(object sender, EventArgs e)
        {
            TabPage page = PageOf(sender);
            if (page == tabHistory)
            {
                history.Close();
                history.SetDataSource(Bind, Factory.Container);
                return;
            }
            // Both old peer tables are closed before the new one is built by the same protocol
            // choice as loading, and the saved layout is then applied to it.
            peerP25?.Close();
            peerSites?.Close();
            if (Bind.System.Protocol == Protocols.APCOP25)
                peerGrid.DataSource = peerP25 = new Table.PeerP25(Bind);
            else
                peerGrid.DataSource = peerSites = new Table.PeerSite(Bind);
            global::Controls.Theme.Apply(peerGrid, Bind.uiPeers);
        }

        /// <summary>Shows or hides the channels.</summary>
        private void ToggleChannels_Click(object sender, EventArgs e)
        {
            channelGrid.Visible = !channelGrid.Visible;
            toolStripButton9.Image = channelGrid.Visible ? Icons.Collapse : Icons.Expand;
        }

        /// <summary>Adds a channel at the first free LCN; its frequency comes from the band plans.</summary>
        private void NewChannel_Click(object sender, EventArgs e)
        {
            ushort lcn = 0;
            // The bound stops the counter at ushort.MaxValue, so it cannot wrap back to 0.
            while (Bind.Channels.ContainsKey(lcn) && lcn < ushort.MaxValue)
                lcn++;
            Bind.channel(lcn);
            SelectLast(channelGrid);
        }

        /// <summary>Copies the first selected channel's attributes to the other selected channels.</summary>
        private void CopyChannelAttributes_Click(object sender, EventArgs e)
        {
            List<Format.Channel> rows = Selected<Format.Channel>(channelGrid);
            if (rows.Count < 2)
            {
                MessageBox.Show("Select the channel to copy from first, then the channels to copy to.", toolStripButton11.Text);
                return;
            }
            Types.Channel from = rows[0].Bind;
            foreach (Format.Channel row in rows.Skip(1))
            {
                row.Bind.BW = from.BW;
                row.Bind.Color = from.Color;
                row.Bind.Modulation = from.Modulation;
                row.Bind.Notes = from.Notes;
                row.Bind.Service = from.Service;
                row.Bind.fireChanged("Copy");
            }
            channelGrid.Refresh();
        }

        /// <summary>Opens the VFO that follows the selected channel.</summary>
        private void OpenFollowingVFO_Click(object sender, EventArgs e)
        {
            foreach (Format.Channel row in Selected<Format.Channel>(channelGrid))
                if (row.Bind.Follow != null)
                {
                    Factory.Activate(row.Bind.Follow);
                    return;
                }
            MessageBox.Show("No VFO follows the selected channels.", toolStripButton12.Text);
        }

        /// <summary>Resets the counters of the selected channels, or of all channels.</summary>
        private void ResetChannelCounters_Click(object sender, EventArgs e)
        {
            List<Types.Channel> channels = Selected<Format.Channel>(channelGrid).Select(row => row.Bind).ToList();
            foreach (Types.Channel channel in channels.Count > 0 ? channels : Bind.Channels.Values.ToList())
            {
                channel.Hits = 0;
                channel.fireChanged("Hits");
            }
            channelGrid.Refresh();
        }

        /// <summary>Gives the selected channels, or all channels, the frequency of their band plan.</summary>
        private void FrequenciesFromBandplans_Click(object sender, EventArgs e)
        {
            List<Types.Channel> channels = Selected<Format.Channel>(channelGrid).Select(row => row.Bind).ToList();
            Frequencies(channels.Count > 0 ? channels : Bind.Channels.Values.ToList());
        }

        /// <summary>
        /// Sets each channel to the frequency Eval works out for its LCN; channels for which Eval
        /// fails are left alone, and channels that already match fire no change.
        /// </summary>
        private void Frequencies(IEnumerable<Types.Channel> channels)
        {
            long hertz;
            foreach (Types.Channel channel in channels)
                if (Bind.Eval(channel.LCN, out hertz) && channel.Hertz != hertz)
                {
                    channel.Hertz = hertz;
                    channel.fireChanged("Hertz");
                }
            channelGrid.Refresh();
        }

        /// <summary>Moves the selected peer link to a duplicate of its site, chosen in MovePeer.</summary>
        private void MovePeer_Click(object sender, EventArgs e)
        {
            Format.Peer row = Selected<Format.Peer>(peerGrid).FirstOrDefault();
            if (row == null || row.Bind.Neighbor == null)
            {
                MessageBox.Show("Select a peer that links to a site.", toolStripButton36.Text);
                return;
            }
            using (MovePeer dialog = new MovePeer(row.Bind.Neighbor))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK || dialog.Choice == null)
                    return;
                row.Bind.Neighbor = dialog.Choice;
            }
            peerGrid.Refresh();
        }

        /// <summary>Deletes every peer of the site.</summary>
        private void DeleteAllPeers_Click(object sender, EventArgs e)
        {
            foreach (Types.Peer peer in Bind.Peers.ToArray())
                peer.Remove("Delete");
        }

        /// <summary>Shows or hides the band plans.</summary>
        private void ToggleBandplans_Click(object sender, EventArgs e)
        {
            bandGrid.Visible = !bandGrid.Visible;
            toolStripButton47.Image = bandGrid.Visible ? Icons.Collapse : Icons.Expand;
        }

        /// <summary>Adds a band plan after the last one, for the user to fill in.</summary>
        private void NewBandplan_Click(object sender, EventArgs e)
        {
            int lo = Bind.Bandplans.Count == 0 ? 0 : Bind.Bandplans.Max(band => band.Hi) + 1;
            if (lo > ushort.MaxValue)
                return;
            // A one-LCN range from lo to lo, with base 0, spacing 12500 and one slot, in the
            // argument order the copy handlers also use.
            Bind.band((ushort)lo, (ushort)lo, 0, 12500, 1, "New");
            SelectLast(bandGrid);
        }

        /// <summary>Copies the selected band plans to the other sites of the system.</summary>
        private void CopyBandplansToSites_Click(object sender, EventArgs e)
        {
            foreach (Format.Band row in Selected<Format.Band>(bandGrid))
                foreach (Types.Site site in system.Sites.Values)
                    if (site != Bind)
                        site.band(row.Bind.Lo, row.Bind.Hi, row.Bind.Base, row.Bind.Spacing, row.Bind.Slots, "Copy");
        }

        /// <summary>Opens the band plan wizard and its presets.</summary>
        private void BandplanWizard_Click(object sender, EventArgs e)
        {
            using (Wizard wizard = new Wizard(factory, Bind))
                wizard.ShowDialog(this);
            bandGrid.Refresh();
            channelGrid.Refresh();
        }

        /// <summary>Copies the band plans of the duplicate sites to this site.</summary>
        private void CopyDuplicateBandplans_Click(object sender, EventArgs e)
        {
            foreach (Types.Site duplicate in Bind.Duplicates)
                foreach (Types.Band band in duplicate.Bandplans.ToArray())
                    Bind.band(band.Lo, band.Hi, band.Base, band.Spacing, band.Slots, "Copy");
        }

        /// <summary>Gives every channel that is not confirmed the frequency of its band plan.</summary>
        private void UnconfirmedFrequencies_Click(object sender, EventArgs e)
        {
            Frequencies(Bind.Channels.Values.Where(channel => !channel.Confirmed).ToList());
        }

        /// <summary>Deletes every band plan of the site.</summary>
        private void DeleteAllBandplans_Click(object sender, EventArgs e)
        {
            foreach (Types.Band band in Bind.Bandplans.ToArray())
                band.Remove("Delete");
        }

        /// <summary>Expands or collapses every item of the property sheet.</summary>
        private void ExpandCollapseAll_Click(object sender, EventArgs e)
        {
            ToolStripButton button = sender as ToolStripButton;
            PropertyGrid sheet = SheetOf(PageOf(sender));
            button.Checked = !button.Checked;
            if (button.Checked)
                sheet.ExpandAllGridItems();
            else
                sheet.CollapseAllGridItems();
        }

        #endregion
    }
}
