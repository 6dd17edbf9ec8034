/*
 * Shows one group, or several groups at once, in a property grid with an optional history tab. The
 * single-group constructor sets Bind and listens to Removed and Changed. The list constructor
 * fills Multi instead, listens only to Removed and leaves Bind null, and every later method
 * branches on that null. Load runs Resync, which fills the title, grid and tabs, adds a Settings
 * item to the system menu in single mode, and then applies the theme. Closed runs Release, which
 * drops the subscriptions, and WndProc turns the Settings item into a request to the factory for
 * the theme form.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Forms
{
    public class frmGroup : Form
    {

        /// <summary>
        /// Null when the form was built from a list; Resync, Release and Removed use this to tell
        /// the two modes apart.
        /// </summary>
        private Types.Group Group;
        private Factory factory;
        private uint ID;
        /// <summary>
        /// Grid wrappers for the multi-group mode; Removed shrinks it and closes the form once it
        /// is empty.
        /// </summary>
        private List<Format.Group> List;

        // Properties
        public Types.Group Bind
        {
            get { return Group; }
            private set { Group = value; }
        }
        public List<Format.Group> Multi
        {
            get { return List; }
            private set { List = value; }
        }


        // Constants
        private const int WM_SYSCOMMAND = 0x112;
        private const int MF_SEPARATOR = 0x800;
        private const int MF_BYPOSITION = 0x400;
        private const int MF_STRING = 0x0;
        /// <summary>
        /// Command ID of the custom system menu item; Resync inserts it and WndProc matches on it,
        /// so both must keep this same value.
        /// </summary>
        private const int SETTINGS = 1001;

        // Imports
        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        [DllImport("user32.dll")]
        private static extern bool InsertMenu(IntPtr hMenu, int wPosition, int wFlags, int wIDNewItem, string lpNewItem);

        public frmGroup(Factory factory, Types.Group group)
        {
            this.factory = factory;
            Bind = group;

            ID = group.ID;
            // Undone in Release when the form closes, or moved to another group by Changed.
            group.Removed += Removed;
            group.Changed += Changed;
            InitializeComponent();
        }
        public frmGroup(Factory factory, List<Types.Group> groups)
        {
            this.factory = factory;
            List<Format.Group> rows = new List<Format.Group>();

            foreach (Types.Group p in groups)
            {
                // Each group is wrapped for the grid with grid off and bulk on, unlike the single
                // view, which uses both off.
                Format.Group row = Format.Factory.Group(p, grid: false, bulk: true);
                rows.Add(row);
                // In this mode only removal is watched for each group; label changes are not
                // tracked.
                p.Removed += Removed;
            }

            Multi = rows;
            InitializeComponent();
        }

        //! Handle system menu command
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                IntPtr wParam = m.WParam;
                // For WM_SYSCOMMAND the chosen command ID arrives in wParam.
                int nCommandID = wParam.ToInt32();

                switch (nCommandID)
                {
                    // The Settings item is only inserted when Bind is set, so Bind.System is
                    // available here.
                    case SETTINGS:
                        ((Types.IFactory)factory).Activate(Bind.System, typeof(frmTheme).FullName);
                        // Returning skips base.WndProc, so default system command handling never
                        // sees the custom ID.
                        return;
                }
            }

            base.WndProc(ref m);
        }


        //! Resync Form data and state
        private void Resync(object sender, EventArgs e)
        {
            if (Bind != null)
            {
                // System Menu

                try
                {
                // Uses the window handle, which exists by the time Load fires and runs this
                // method.
                IntPtr hSysMenu = GetSystemMenu(Handle, false);

                // MF_BYPOSITION makes the second argument a menu position rather than a command
                // ID, so the separator goes at position 5 and the Settings item right after it.
                InsertMenu(hSysMenu, 5, MF_BYPOSITION | MF_SEPARATOR, 0, string.Empty);
                InsertMenu(hSysMenu, 6, MF_BYPOSITION | MF_STRING, SETTINGS, "Settings...");
                }
                catch (Exception x) when (x is DllNotFoundException || x is EntryPointNotFoundException)
                {
                    // No system menu where user32 is absent.
                }

                // Update Page

                Controls.History p = tabHistoryPanel;

                Format.IFormat format = Format.Factory.Format(Bind.System.Protocol, Bind.System.Store);

                this.Text = string.Format("{0} {1}", format.System(Bind.System.ID), format.User(Bind.ID), Bind.Label);
                propDetail.SelectedObject = Format.Factory.Group(Bind, false, false);

                // The system's protoGroup gets no history tab; any other group feeds the history
                // panel from the factory's container.
                if (Bind == Bind.System.protoGroup)
                {
                    tabControl.TabPages.Remove(tabHistory);
                }
                else
                {
                    p.SetDataSource(Bind, factory.Container);
                }
            }
            else
            {
                // The formatter is taken from the first group's system.
                Types.Group g = Multi[0].Bind;

                Format.IFormat format = Format.Factory.Format(g.System.Protocol, g.System.Store);

                this.Text = string.Format("({0} systems)", format.System(g.System.ID), Multi.Count);
                // SelectedObjects lets the grid show the properties the wrappers share and edit
                // them together.
                propDetail.SelectedObjects = Multi.ToArray();
                tabControl.TabPages.Remove(tabHistory);
            }

            // Runs after any tab removal, so Update skips the history panel whenever its tab is
            // gone.
            Update(factory.Options);
        }

        //! Release references
        private void Release(object sender, EventArgs e)
        {
            if (Bind != null)
            {
                // Mirrors the subscriptions made by the constructor or by Changed, so the group
                // keeps no reference to this form.
                Bind.Removed -= Removed;
                Bind.Changed -= Changed;
                Controls.History h = tabHistoryPanel;
                h.Close();
            }
            else
            {
                foreach (Format.Group p in Multi)
                {
                    p.Bind.Removed -= Removed;
                }
            }
        }

        //! Apply theme specifications
        public void Update(Format.Options options)
        {
            global::Controls.Theme.Apply(this.tabControl, options);
            global::Controls.Theme.Apply(this.propDetail, options);

            // The history tab is absent in multi mode and for the protoGroup, and its panel is
            // only themed when the tab is shown.
            if (tabControl.TabPages.Contains(tabHistory))
            {
                Controls.History h = tabHistoryPanel;
                h.Update(options);
            }
        }

        //! Set initial selected tab for multiple form
        public void SetTab(string tab)
        {
            // Compares against tab captions such as Detail or Recent; with no match the current
            // selection is left as it is.
            foreach (TabPage p in tabControl.TabPages)
            {
                if (p.Text == tab)
                {
                    tabControl.SelectedTab = p;
                    return;
                }
            }
        }


        //! On own group removal check if all parents removed, if so then close
        private void Removed(Types.Group g, string key)
        {
            // Detaches first, so this group can no longer call into a form that is about to close.
            g.Removed -= Removed;

            if (g == Bind)
            {
                this.Close();
            }
            else
            {
                foreach (Format.Group p in Multi)
                {
                    if (p.Bind == g)
                    {
                        Multi.Remove(p);
                        // Leaving the loop right after Remove keeps the foreach from moving on
                        // over a list that has just changed, which would throw.
                        break;
                    }
                }

                // Example: with three groups open and each removed in turn, the third removal
                // leaves Count at 0 and closes the form.
                if (Multi.Count == 0)
                {
                    this.Close();
                }
            }
        }


        //! On group label change rebind to the changed group
        private void Changed(Types.Group g, string key)
        {
            // Only a Label change from a group other than the bound one causes a rebind; the old
            // group's handlers are removed before the new group's are added.
            if (key == "Label" && Bind != g)
            {
                Bind.Removed -= Removed;
                Bind.Changed -= Changed;

                Bind = g;

                Bind.Removed += Removed;
                Bind.Changed += Changed;

                // The grid gets a fresh wrapper for g, built with grid and bulk off as in Resync.
                propDetail.SelectedObject = Format.Factory.Group(g, grid: false, bulk: false);
            }
        }


        //! Release resources
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, and only if the designer has
            // assigned the collection.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        //  Designer
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(frmGroup));

            this.tabDetail = new System.Windows.Forms.TabPage();
            this.propDetail = new System.Windows.Forms.PropertyGrid();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabHistory = new System.Windows.Forms.TabPage();
            this.tabHistoryPanel = new Controls.History();
            this.SuspendLayout();

            this.Load += new EventHandler(Resync);
            this.Closed += new EventHandler(Release);

            // 
            // tabDetail
            // 
            this.tabDetail.SuspendLayout();
            this.tabDetail.Controls.Add(this.propDetail);
            this.tabDetail.Name = "tabDetail";
            this.tabDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tabDetail.TabIndex = 0;
            this.tabDetail.Text = "Detail";
            this.tabDetail.UseVisualStyleBackColor = true;
            this.tabDetail.Size = new System.Drawing.Size(296, 415);
            this.tabDetail.Location = new System.Drawing.Point(4, 4);

            // 
            // propDetail
            // 
            this.propDetail.Name = "propDetail";
            this.propDetail.TabIndex = 1;
            this.propDetail.ToolbarVisible = false;
            this.propDetail.Location = new System.Drawing.Point(3, 3);
            this.propDetail.Size = new System.Drawing.Size(290, 409);
            this.propDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propDetail.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;

            // 
            // tabControl
            // 
            this.tabControl.SuspendLayout();
            this.tabControl.Controls.Add(this.tabDetail);
            this.tabControl.Controls.Add(this.tabHistory);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabContainer";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(304, 441);
            this.tabControl.TabIndex = 3;
            this.tabControl.Alignment = TabAlignment.Bottom;

            // 
            // tabHistory
            // 
            this.tabHistory.SuspendLayout();
            this.tabHistory.Controls.Add(this.tabHistoryPanel);
            this.tabHistory.Location = new System.Drawing.Point(4, 4);
            this.tabHistory.Name = "tabHistory";
            this.tabHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tabHistory.Size = new System.Drawing.Size(296, 415);
            this.tabHistory.TabIndex = 1;
            this.tabHistory.Text = "Recent";
            this.tabHistory.UseVisualStyleBackColor = true;

            // 
            // tabHistoryPanel
            // 
            this.tabHistoryPanel.Name = "tabHistoryPanel";
            this.tabHistoryPanel.Location = new System.Drawing.Point(3, 3);
            this.tabHistoryPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tabHistoryPanel.Size = new System.Drawing.Size(290, 409);
            this.tabHistoryPanel.TabIndex = 0;
            this.tabHistoryPanel.Dock = System.Windows.Forms.DockStyle.Fill;

            // 
            // frmGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 441);
            this.Controls.Add(this.tabControl);
            this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
            this.Name = "frmSummary";
            this.Text = "Group";

            this.tabDetail.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabHistory.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region Widgets

        //! Detail tab contains detail of system
        private System.Windows.Forms.TabPage tabDetail;

        //! Property grid to display selected
        private System.Windows.Forms.PropertyGrid propDetail;


        //! Container for tabs
        private System.Windows.Forms.TabControl tabControl;

        //! Container for panel
        private System.Windows.Forms.TabPage tabHistory;

        //! History panel
        private Controls.History tabHistoryPanel;
        #endregion

        #region Components

        //! Designer generated components collection
        private IContainer components = null;

        #endregion
    }
}
