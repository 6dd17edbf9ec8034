/*
 * Shows a property sheet for one channel or for several channels at once, with a history tab only
 * in the single case. The constructor used picks the mode: one sets Bind, the other sets Multi,
 * and OnLoad, OnClose and Removed each branch on whether Bind is null. Each shown channel's
 * Removed event is subscribed in a constructor and dropped either when that channel is removed or
 * when the window closes. Removed channels leave the sheet, and the window closes once none
 * remain.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Forms
{
    /// <summary>
    /// One channel (or several): its property sheet and, for a single channel, its history.
    /// </summary>
    public class frmChannel : Form
    {
        /// <summary>
        /// Supplies Options for theming at load and Container for the history view.
        /// </summary>
        Factory Factory;

        private IContainer components;

        /// <summary>
        /// Null when the window was built from a list; the single-channel branches test this.
        /// </summary>
        public Types.Channel Bind { get; private set; }

        /// <summary>
        /// Null in single mode; rows are taken out one by one as their channels are removed.
        /// </summary>
        public List<Format.Channel> Multi { get; private set; }

        public frmChannel(Factory factory, Types.Channel channel)
        {
            Factory = factory;
            Bind = channel;
            Bind.Removed += Removed;
            InitializeComponent();
        }

        /// <summary>
        /// The list must hold at least one channel: OnLoad titles the window from the first
        /// entry's system.
        /// </summary>
        public frmChannel(Factory factory, List<Types.Channel> channels)
        {
            Factory = factory;

            var collection = new List<Format.Channel>();

            // The window hears of a removal before the channel's row, which then lets go of it.
            foreach (var channel in channels)
            {
                channel.Removed += Removed;
                collection.Add(Format.Factory.Channel(channel, false, true));
            }

            Multi = collection;

            InitializeComponent();
        }

        void OnLoad(object sender, EventArgs e)
        {
            if (Bind == null)
            {
                // Only the first row's system titles the window, followed by the count: three
                // channels give the formatted system ID and "(3)".
                var system = Multi[0].Bind.Site.System;

                var format = Format.Factory.Format(system.Protocol, system.Store);

                Text = $"{format.System(system.ID)} ({Multi.Count})";

                // With several objects selected, the grid lists only the properties they share,
                // and an edit applies to all of them.
                property.SelectedObjects = Multi.ToArray();

                // History is per channel, so its tab is dropped when several are shown.
                tab.TabPages.Remove(tabHistory);
            }
            else
            {
                var site = Bind.Site;

                var format = Format.Factory.Format(site.System.Protocol, site.System.Store);

                Text = $"{Bind.Label} ({format.System(site.System.ID)}-{format.Site(site.ID)}@{format.LCN(Bind.LCN)})";

                property.SelectedObject = Format.Factory.Channel(Bind, false, false);

                // Bound only in single mode, which is why OnClose closes the history only on that
                // branch.
                history.SetDataSource(Bind, Factory.Container);
            }

            // Runs after the history tab may have been removed, so Update's Contains check skips
            // the history.
            Update(Factory.Options);
        }

        void OnClose(object sender, EventArgs e)
        {
            if (Bind == null)
            {
                // Channels already removed unsubscribed themselves in Removed and are no longer in
                // Multi, so each handler is dropped once.
                foreach (var channel in Multi)
                    channel.Bind.Removed -= Removed;

                return;
            }

            Bind.Removed -= Removed;

            history.Close();
        }

        public void Update(Format.Options options)
        {
            global::Controls.Theme.Apply(tab, options);

            global::Controls.Theme.Apply(property, options);

            // False in multi mode, where the history was never bound.
            if (tab.TabPages.Contains(tabHistory))
                history.Update(options);
        }

        /// <summary>
        /// Matches on the page caption, such as "History"; an unknown caption, or "History" in
        /// multi mode, leaves the selection unchanged.
        /// </summary>
        public void SetTab(string tab)
        {
            foreach (TabPage page in this.tab.TabPages)
            {
                if (page.Text != tab)
                    continue;

                this.tab.SelectedTab = page;

                break;
            }
        }

        /// <summary>
        /// Closes the window once its channel, or the last of its channels, is removed.
        /// </summary>
        void Removed(Types.Channel channel, string reason)
        {
            // Dropped first, so OnClose never unsubscribes this channel a second time.
            channel.Removed -= Removed;

            // The sheet lets go of the channel's row first: the row lets go of its channel now.
            if (channel == Bind)
            {
                property.SelectedObject = null;

                Close();

                return;
            }

            foreach (var bind in Multi)
            {
                if (bind.Bind != channel)
                    continue;

                // Breaking right after the removal keeps the foreach from moving on through a list
                // that has just changed, which would throw.
                Multi.Remove(bind);

                break;
            }

            // With two channels, the first removal leaves one row and refreshes the grid; the
            // second leaves zero and closes the window.
            if (Multi.Count == 0)
                Close();
            else
                property.SelectedObjects = Multi.ToArray();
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
            tab = new System.Windows.Forms.TabControl();
            page = new TabPage();
            property = new System.Windows.Forms.PropertyGrid();
            tabHistory = new System.Windows.Forms.TabPage();
            history = new Controls.History();
            tab.SuspendLayout();
            page.SuspendLayout();
            tabHistory.SuspendLayout();
            SuspendLayout();
            // 
            // tab
            // 
            tab.Controls.Add(page);
            tab.Controls.Add(tabHistory);
            tab.Dock = System.Windows.Forms.DockStyle.Fill;
            tab.Location = new System.Drawing.Point(0, 0);
            tab.Name = "tab";
            tab.SelectedIndex = 0;
            tab.Size = new System.Drawing.Size(304, 441);
            tab.Alignment = TabAlignment.Bottom;
            tab.TabIndex = 3;
            // 
            // page
            // 
            page.Controls.Add(property);
            page.Location = new System.Drawing.Point(4, 4);
            page.Name = "page";
            page.Padding = new System.Windows.Forms.Padding(3);
            page.Size = new System.Drawing.Size(296, 415);
            page.TabIndex = 0;
            page.Text = "Property";
            page.UseVisualStyleBackColor = true;
            // 
            // property
            // 
            property.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            property.Dock = System.Windows.Forms.DockStyle.Fill;
            property.Location = new System.Drawing.Point(3, 3);
            property.Name = "property";
            property.Size = new System.Drawing.Size(290, 409);
            property.TabIndex = 1;
            property.ToolbarVisible = false;
            // 
            // tabHistory
            // 
            tabHistory.Controls.Add(history);
            tabHistory.Location = new System.Drawing.Point(4, 4);
            tabHistory.Name = "tabHistory";
            tabHistory.Padding = new System.Windows.Forms.Padding(3);
            tabHistory.Size = new System.Drawing.Size(296, 415);
            tabHistory.TabIndex = 1;
            tabHistory.Text = "History";
            tabHistory.UseVisualStyleBackColor = true;
            // 
            // history
            // 
            history.Dock = System.Windows.Forms.DockStyle.Fill;
            history.Location = new System.Drawing.Point(3, 3);
            history.Name = "history";
            history.Size = new System.Drawing.Size(290, 409);
            history.Margin = new Padding(0);
            history.TabIndex = 0;
            // 
            // frmChannel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(304, 441);
            Controls.Add(tab);
            Name = "frmChannel";
            Text = "Channel";
            Load += new System.EventHandler(OnLoad);
            Closed += new System.EventHandler(OnClose);
            tab.ResumeLayout(false);
            page.ResumeLayout(false);
            tabHistory.ResumeLayout(false);
            ResumeLayout(false);
        }

        private TabControl tab;
        private TabPage page;
        private PropertyGrid property;
        private TabPage tabHistory;
        private Controls.History history;
    }
}
