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
        private Factory factory;

        public Types.IFactory Factory => factory;

        private Types.Site bind;

        public Types.Site Bind
        {
            get { return bind; }
            private set { bind = value; }
        }

        private List<Types.Site> multi;

        public List<Types.Site> Multi
        {
            get { return multi; }
            private set { multi = value; }
        }

        /// <summary>
        /// Single-site windows take the system from the bound site's parent. Multi-site windows
        /// take it from the first site's extent, so Multi must hold at least one site whenever Bind
        /// is null.
        /// </summary>
        private Types.System system => Bind?.Parent ?? Multi[0].Extent;

        private string closeReason = String.Empty;
        private List<string> propertyNames = new List<string>();
        private Table.ChannelAnalog channelAnalog;
        private Table.ChannelMixed channelMixed;
        private Table.ChannelP25 channelP25;
        private Table.Call calls;
        private Table.Patch patches;
        private Table.PeerSite peerSites;
        private Table.PeerP25 peerP25;
        private Table.Band bands;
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
        private Controls.History history;

        public frmSite(Factory owner, Types.Site site)
        {
            factory = owner;
            // Manual placement is set so that the position chosen by Factory.StartPosition is kept
            // and not replaced by the default Windows placement.
            this.StartPosition = FormStartPosition.Manual;
            Bind = site;
            // The form subscribes to the site's change and removal events here, so later edits to
            // the site or its deletion reach this window.
            Bind.Changed += Bind_Changed;
            Bind.Removed += Bind_Removed;
            this.Load += frmSite_Loaded;
            this.Shown += frmSite_Shown;
            InitializeComponent();
            // The window size comes from the site's format, so it is applied only after
            // InitializeComponent has created the controls.
            Forms.Factory.StartPosition(this, Format.Site.Size(Bind));
            splitContainer.Resize += splitContainer_Resize;
            // This separate format object is used only for its property names and column layouts.
            // The property grid gets its own instance when the form loads.
            siteFormat = Format.Site.Make(site, false, false);

            // Both the internal name and any distinct display name are recorded, so a property can
            // be matched under either one. A display name equal to the name is skipped, so no name
            // is listed twice.
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(siteFormat.GetType()))
            {
                propertyNames.Add(property.Name);
                if (!String.IsNullOrEmpty(property.DisplayName) && property.DisplayName != property.Name)
                    propertyNames.Add(property.DisplayName);
            }
        }

        public frmSite(Factory owner, List<Types.Site> sites)
        {
            factory = owner;
            InitializeComponent();
            // Only the list is stored here. The single-site event hooks and the property-name
            // collection from the other constructor are not done for a list.
            Multi = sites;
        }

        private void frmSite_Load(object sender, EventArgs e)
        {
            bool primary, secondary;
            Format.IFormat idFormat;

            // With several sites the property grid is given all of them at once, so it shows only
            // the properties they share. Every tab that describes a single site is removed, as is
            // the progress bar.
            if (Bind == null)
            {
                idFormat = Format.Site.Interval(system.Protocol, system.Variant);
                // The title is the system identifier followed by the site count. For example,
                // three sites give "<system id> • 3".
                this.Text = String.Format("{0} • {1}", idFormat.Format(system.Identifier), Multi.Count);

                List<Format.Site> formats = new List<Format.Site>();
                foreach (Types.Site site in Multi)
                    formats.Add(new Format.Site(site, false, true));
                siteGrid.SelectedObjects = formats.ToArray();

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

            // LTR and NXDN sites hide the first group of protocol-dependent buttons. The same flag
            // is applied to the matching button on each toolbar, so these lists must stay in step
            // when a toolbar changes.
            switch (Bind.Extent.Protocol)
            {
                case Protocols.LTR:
                case Protocols.NXDN:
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

            // P25 and Internal sites hide the second group of buttons, with one matching button
            // per toolbar.
            switch (Bind.Extent.Protocol)
            {
                case Protocols.P25:
                case Protocols.Internal:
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

            idFormat = Format.Site.Interval(system.Protocol, system.Variant);
            // The title is the system identifier, then the site identifier, then the site name.
            // Both identifiers use the interval format of the system's protocol and variant.
            this.Text = String.Format("{0} • {1} • {2}", idFormat.Format(system.Identifier), idFormat.Format(Bind.Identifier), Format.Site.Name(Bind));
            siteGrid.SelectedObject = Format.Site.Make(Bind, false, false);
            fieldGrid.SelectedObject = Format.Field.Make(Bind);
            channelGrid.AutoStretchColumnsToFitWidth = true;
            channelGrid.MouseDown += channelGrid_MouseDown;
            channelGrid.MouseUp += channelGrid_MouseUp;

            siteGrid.Tag = Format.Site.Info(Bind);
            UI.Info info = new UI.Info();
            fieldGrid.Tag = info;
            // The variant's default field values are applied to the site under the "site" scope
            // after the field grid has been given its object.
            Format.Field.Apply(Format.Field.Of(Bind.Extent.Variant).Defaults, Bind, "site");

            // History is attached to the container before it is filled from it.
            history.Attach(factory.Container);
            history.Populate(Bind, factory.Container);

            // The channel table type depends on the protocol: P25 gets its own table, SmartNet and
            // Internal share the mixed table, and every other protocol uses the analog table. Only
            // one of the three fields is ever set for a window.
            switch (Bind.Extent.Protocol)
            {
                case Protocols.P25:
                    channelP25 = new Table.ChannelP25(Bind);
                    channelGrid.DataSource = channelP25;
                    break;

                case Protocols.SmartNet:
                case Protocols.Internal:
                    channelMixed = new Table.ChannelMixed(Bind);
                    channelGrid.DataSource = channelMixed;
                    break;

                default:
                    channelAnalog = new Table.ChannelAnalog(Bind);
                    channelGrid.DataSource = channelAnalog;
                    break;
            }

            // Column widths are restored from the layout saved in the site format, once the data
            // source has fixed the columns.
            Memory.Resize(channelGrid, siteFormat.Columns.Channels);

            calls = new Table.Call(Bind);
            callGrid.AutoStretchColumnsToFitWidth = true;
            callGrid.DataSource = calls;
            Memory.Resize(callGrid, siteFormat.Columns.Calls);
            // The splitter sits below the site's content height plus one row of the call grid's
            // font and 2 pixels. For example, a height of 200 and a font height of 13 give 215.
            splitContainer.SplitterDistance = Format.Site.Height(Bind) + callGrid.Font.Height + 2;
            callGrid.CellPainting += callGrid_CellPainting;
            callGrid.MouseDown += callGrid_MouseDown;
            callGrid.MouseUp += callGrid_MouseUp;

            // P25 sites list P25 peers. Every other protocol lists peer sites.
            if (Bind.Extent.Protocol == Protocols.P25)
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
            Memory.Resize(peerGrid, siteFormat.Columns.Peers);
            peerGrid.MouseDown += peerGrid_MouseDown;
            peerGrid.MouseUp += peerGrid_MouseUp;

            // Patches are taken from the system's extent rather than from the site, so every site
            // of a system shows the same patch list.
            patches = new Table.Patch(Bind.Extent.Patches);
            patchGrid.AutoStretchColumnsToFitWidth = true;
            patchGrid.DataSource = patches;
            Memory.Resize(patchGrid, siteFormat.Columns.Patches);
            patchGrid.MouseDown += patchGrid_MouseDown;
            patchGrid.MouseUp += patchGrid_MouseUp;

            bands = new Table.Band(Bind);
            bandGrid.DataSource = bands;
            bandGrid.AutoStretchColumnsToFitWidth = true;
            // Band column widths come from Format.Site.Bands, not from the saved column layout
            // used by the other grids.
            Memory.Resize(bandGrid, Format.Site.Bands(Bind));

            // The expand and collapse icons reflect whether each grid is visible at load time.
            toolStripButton47.Image = bandGrid.Visible ? Icons.Collapse : Icons.Expand;
            bandGrid.MouseDown += bandGrid_MouseDown;
            toolStripButton9.Image = channelGrid.Visible ? Icons.Collapse : Icons.Expand;

            // The bands tab is removed for protocols that have no bands. The band table is still
            // built before this point.
            if (!Format.Site.HasBands(system.Protocol))
                tabControl.TabPages.Remove(tabBands);

            // Options are applied last, after every table and tab exists, in both the single-site
            // and the multi-site paths.
            Update(factory.Options);
        }

        private void frmSite_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the first close reason is kept. A reason set earlier, before this handler runs,
            // is not overwritten.
            if (closeReason == String.Empty)
                closeReason = e.CloseReason.ToString();
            // Cancel is cleared, so the window always closes once this handler runs, even if an
            // earlier handler asked to cancel.
            e.Cancel = false;
        }
    }
}
