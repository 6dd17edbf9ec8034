/*
 * Shows one radio's property sheet and a TabVFO page for each VFO, keeping the pages in step with
 * the radio's VfoAdded event and each VFO's Removed event. OnLoad builds the row and the pages,
 * then subscribes. OnClose unsubscribes, saves and cleans up every page and dissolves the row. In
 * Normal state it also writes the window bounds back to the radio's Frame, which the constructor
 * uses to place the window. The site picker button is enabled only when the selected page's VFO
 * has the Signal role.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Forms
{
    /// <summary>
    /// One radio: its property sheet, then one TabVFO page per VFO. The tab control sits directly
    /// on the form, so a page reaches this window as Parent.Parent.
    /// </summary>
    public class frmRadio : Form
    {
        Factory Factory;

        /// <summary>
        /// Kept so that OnClose can Dissolve it; the null check there covers a window closed before
        /// it loaded.
        /// </summary>
        Format.Radio row;

        private IContainer components;

        public Types.Radio Bind { get; private set; }

        public frmRadio(Factory factory, Types.Radio radio)
        {
            Factory = factory;
            Bind = radio;
            Bind.Removed += Removed;
            InitializeComponent();
            // Places the window from the Frame bounds that OnClose saves.
            Forms.Factory.StartPosition(this, Bind.Frame);
        }

        void OnLoad(object sender, EventArgs e)
        {
            Text = $"{Bind.Label} ({Bind.Type})";

            row = Format.Factory.Radio(Bind);

            property.SelectedObject = row;

            foreach (Types.VFO vfo in Bind.VFOs)
                AddPage(vfo);

            // Subscribed after the current VFOs have pages, so those are not added twice.
            Bind.VfoAdded += VfoAdded;

            Update(Factory.Options);

            // At load the first page is the "Radio" property page, which is not a TabVFO, so null
            // is passed and the picker stays disabled.
            SetToolsForTabPage(tab.SelectedTab as TabVFO);
        }

        TabVFO AddPage(Types.VFO vfo)
        {
            // Each page is sized to the tab control's display area.
            TabVFO page = new TabVFO(Factory, vfo, tab.DisplayRectangle.Size);

            page.Text = vfo.Label;

            tab.TabPages.Add(page);

            // Called after the page has been added, so it already sits in the tab control and can
            // reach this window through Parent.Parent.
            page.ParentLoaded();
            page.LoadSplit();

            // Dropped either here in VfoRemoved or in OnClose, whichever comes first.
            vfo.Removed += VfoRemoved;

            return page;
        }

        void VfoAdded(Types.VFO vfo, string reason)
        {
            // A page added later needs the theme applied itself; pages built in OnLoad are themed
            // by the Update call that follows them.
            AddPage(vfo).Update(Factory.Options);
        }

        void VfoRemoved(Types.VFO vfo, string reason)
        {
            vfo.Removed -= VfoRemoved;

            foreach (TabPage page in tab.TabPages)
            {
                // The Radio page gives null here, so it never matches a VFO.
                if ((page as TabVFO)?.VFO != vfo)
                    continue;

                ((TabVFO)page).Cleanup();
                // Removed and then disposed, and the loop breaks before it moves on through the
                // changed collection.
                tab.TabPages.Remove(page);
                page.Dispose();

                break;
            }
        }

        void OnClose(object sender, EventArgs e)
        {
            Bind.Removed -= Removed;
            Bind.VfoAdded -= VfoAdded;

            foreach (TabPage page in tab.TabPages)
            {
                if (page is TabVFO vfo)
                {
                    vfo.VFO.Removed -= VfoRemoved;
                    // Saves the page's info before Cleanup runs.
                    vfo.SaveInfo();
                    vfo.Cleanup();
                }
            }

            row?.Dissolve();

            // Minimized or maximized bounds are not saved, so the last normal size and place are
            // kept in the Frame.
            if (WindowState == FormWindowState.Normal)
            {
                Bind.Frame.Left = Location.X;
                Bind.Frame.Top = Location.Y;
                Bind.Frame.Wide = Size.Width;
                Bind.Frame.High = Size.Height;
            }
        }

        public void Update(Format.Options options)
        {
            global::Controls.Theme.Apply(tab, options);

            global::Controls.Theme.Apply(property, options);

            // The tool strip is coloured from the options directly rather than through
            // Theme.Apply.
            tools.ForeColor = options.ToolFore;
            tools.BackColor = options.ToolBack;

            foreach (TabPage page in tab.TabPages)
                (page as TabVFO)?.Update(options);
        }

        /// <summary>
        /// Shows the page of the given VFO; other VFOs leave the selection unchanged.
        /// </summary>
        public void SetTab(Types.VFO vfo)
        {
            foreach (TabPage page in tab.TabPages)
            {
                if ((page as TabVFO)?.VFO != vfo)
                    continue;

                tab.SelectedTab = page;

                break;
            }
        }

        /// <summary>
        /// Called when a page is selected and when a page's role changes: only a VFO that follows
        /// a control channel (Signal) is tuned through the site picker.
        /// </summary>
        public void SetToolsForTabPage(TabVFO page)
        {
            // A VFO page whose role is not Signal, or the Radio page (null), disables the button.
            pick.Enabled = page != null && page.VFO.Role == Types.Roles.Signal;
        }

        void OnSelected(object sender, EventArgs e)
        {
            SetToolsForTabPage(tab.SelectedTab as TabVFO);
        }

        /// <summary>
        /// The picker closes itself when it loses focus, so it is shown modeless.
        /// </summary>
        void OnPick(object sender, EventArgs e)
        {
            TabVFO page = tab.SelectedTab as TabVFO;

            if (page == null)
                return;

            // Owned by this window, so it stays above it.
            new PickSite(page.VFO).Show(this);
        }

        void Removed(Types.Radio radio, string reason)
        {
            // Closing runs OnClose, which drops the radio and VFO subscriptions.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tools = new ToolStrip();
            pick = new ToolStripButton();
            tab = new System.Windows.Forms.TabControl();
            page = new TabPage();
            property = new System.Windows.Forms.PropertyGrid();
            tools.SuspendLayout();
            tab.SuspendLayout();
            page.SuspendLayout();
            SuspendLayout();
            // 
            // tools
            // 
            tools.Items.Add(pick);
            tools.Dock = System.Windows.Forms.DockStyle.Top;
            tools.GripStyle = ToolStripGripStyle.Hidden;
            tools.Name = "tools";
            tools.TabIndex = 0;
            // 
            // pick
            // 
            pick.DisplayStyle = ToolStripItemDisplayStyle.Text;
            pick.Enabled = false;
            pick.Name = "pick";
            pick.Text = "Pick site...";
            pick.Click += new System.EventHandler(OnPick);
            // 
            // tab
            // 
            tab.Controls.Add(page);
            tab.Dock = System.Windows.Forms.DockStyle.Fill;
            tab.Location = new System.Drawing.Point(0, 25);
            tab.Name = "tab";
            tab.SelectedIndex = 0;
            tab.Size = new System.Drawing.Size(304, 416);
            tab.Alignment = TabAlignment.Bottom;
            tab.TabIndex = 1;
            tab.SelectedIndexChanged += new System.EventHandler(OnSelected);
            // 
            // page
            // 
            page.Controls.Add(property);
            page.Location = new System.Drawing.Point(4, 4);
            page.Name = "page";
            page.Padding = new System.Windows.Forms.Padding(3);
            page.Size = new System.Drawing.Size(296, 390);
            page.TabIndex = 0;
            page.Text = "Radio";
            page.UseVisualStyleBackColor = true;
            // 
            // property
            // 
            property.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            property.Dock = System.Windows.Forms.DockStyle.Fill;
            property.Location = new System.Drawing.Point(3, 3);
            property.Name = "property";
            property.Size = new System.Drawing.Size(290, 384);
            property.TabIndex = 0;
            property.ToolbarVisible = false;
            // 
            // frmRadio
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(304, 441);
            Controls.Add(tab);
            Controls.Add(tools);
            Name = "frmRadio";
            Text = "Radio";
            Load += new System.EventHandler(OnLoad);
            Closed += new System.EventHandler(OnClose);
            tools.ResumeLayout(false);
            tools.PerformLayout();
            tab.ResumeLayout(false);
            page.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private ToolStrip tools;
        private ToolStripButton pick;
        private TabControl tab;
        private TabPage page;
        private PropertyGrid property;
    }
}
