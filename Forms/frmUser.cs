/*
 * Shows one or several users in a window with a property grid and, for a single user, a History
 * tab. The single-user constructor sets Bind; the multi-user one sets Multi. OnLoad later uses
 * whichever is set to build the title, fill the grid and apply the theme through Update. Removed
 * events close the window once its last user is gone. Changed events with a Status reason move the
 * handlers and the grid to the reporting user. A "&Help" item added to the system menu routes
 * through WndProc to the factory.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;
using Format;
using Types;
using Controls;
using IContainer = System.ComponentModel.IContainer;

namespace Forms
{
    public class frmUser : Form
    {
        [DllImport("user32.dll")]
        static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        //now we will import the InsertMenu function from user32 dll

        [DllImport("user32.dll")]
        static extern bool InsertMenu(IntPtr hMenu, Int32 position, Int32 flags, Int32 idNewItem, string lpNewItem);
        public Types.User Bind { get; private set; } //singular user being dispalyed in PropertyGrid

        /// <summary>
        /// Null in the single-user view. Each entry wraps a user built by Format.Factory.User(user,
        /// false, true) and keeps the original in its Bind, which Removed and OnClose match
        /// against.
        /// </summary>
        public List<Format.User> Multi { get; private set; }


        const int WM_SYSCOMMAND = 0x112;
        const int MF_BYPOSITION = 0x400;
        const int MF_SEPARATOR = 0x800;
        const int MF_STRING = 0x0;

        /// <summary>
        /// The same id is given to InsertMenu and tested in WndProc, so the two must stay equal.
        /// </summary>
        const int ABOUTBOX_ID = 0x3E9;

        Factory Factory;

        private IContainer components;

        /// <summary>
        /// The handlers attached here are detached in OnClose, or in Removed if the user goes
        /// first.
        /// </summary>
        public frmUser(Factory factory, Types.User user)
        {
            Factory = factory;
            Bind = user;
            user.Removed += Removed;
            user.Changed += Changed;
            InitializeComponent();
        }

        /// <summary>
        /// Only Removed is attached for each user, not Changed. OnLoad reads Multi[0], so the list
        /// must not be empty when the form loads.
        /// </summary>
        public frmUser(Factory factory, List<Types.User> users)
        {
            Factory = factory;

            var collection = new List<Format.User>();

            foreach (var user in users)
            {
                user.Removed += Removed;
                collection.Add(Format.Factory.User(user, false, true));
            }

            Multi = collection;

            InitializeComponent();
        }

        /// <summary>
        /// The Help item is inserted with ABOUTBOX_ID as its command id, so a WM_SYSCOMMAND whose
        /// wParam equals that id is handled here and not passed on to the default handler. A
        /// window of several users has no Bind, and passes it on.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                IntPtr wParam = m.WParam;
                if (wParam.ToInt32() == ABOUTBOX_ID && Bind != null)
                {
                    ((Types.IFactory)Factory).Activate(Bind.Site, "Help");

                    return;
                }
            }
            base.WndProc(ref m);
        }

        void OnLoad(object sender, EventArgs e)
        {
            if (Bind == null) //Collection Display
            {
                // The title takes its host from the first user's system only.
                var system = Multi[0].Bind.System;

                var format = Format.Factory.Format(system.Protocol, system.Store);

                var host = format.System(system.ID);

                // For example, three users on host "a" give the title "a (3)".
                Text = $"{host} ({Multi.Count})";

                property.SelectedObjects = Multi.ToArray();

                // Removing the tab here lets Update skip the history control.
                tab.TabPages.Remove(tabHistory);
            }
            else 
            {
                var system = Bind.System;

                var protocol = system.Protocol;
                var store = system.Store;

                var format = Format.Factory.Format(protocol, store);

                var id = system.ID;

                var host = format.System(id);

                var uid = Bind.ID;

                var user = format.User(uid);

                var label = Bind.Label;

                // For example, label "x", host "h" and user "u" give "x (h@u)".
                Text = $"{label} ({host}@{user})";

                property.SelectedObject = Format.Factory.User(Bind, false, false);

                // The system's protoUser gets no History tab. Every other user binds the history
                // control to the factory's container.
                if (Bind != Bind.System.protoUser)
                    history.SetDataSource(Bind, Factory.Container);
                else
                    tab.TabPages.Remove(tabHistory);
            }

            try
            {
            // Get the system menu 
            IntPtr hSysMenu = GetSystemMenu(this.Handle, false);


            // Add a separator
            InsertMenu(hSysMenu, 5, MF_BYPOSITION | MF_SEPARATOR, 0, string.Empty);


            // Insert the menu item
            InsertMenu(hSysMenu, 6, MF_BYPOSITION | MF_STRING, ABOUTBOX_ID, "&Help");
            }
            catch (Exception x) when (x is DllNotFoundException || x is EntryPointNotFoundException)
            {
                // No system menu where user32 is absent.
            }



            // This runs after any History tab has been removed, so Update sees the final set of
            // tabs.
            Update(Factory.Options);
        }

        void OnClose(object sender, EventArgs e)
        {
            // In the multi-user view the history control was never given a data source, so only
            // the users' handlers are detached.
            if (Bind == null)
            {
                foreach (var user in Multi)
                    user.Bind.Removed -= Removed;
                return;
            }

            Bind.Removed -= Removed;
            Bind.Changed -= Changed;

            history.Close();
        }

        public void Update(Format.Options options)
        {
            global::Controls.Theme.Apply(tab, options);

            global::Controls.Theme.Apply(property, options);

            // The History tab is gone in the multi-user view and for the protoUser, and its
            // control is then left untouched.
            if (tab.TabPages.Contains(tabHistory))
                history.Update(options);
        }

        public void SetTab(string tab)
        {
            foreach (TabPage page in this.tab.TabPages)
            {
                // Skips pages with a null Text before the text is compared.
                if (page.Text is string == false)
                    continue;

                if (page.Text != tab)
                    continue;

                this.tab.SelectedTab = page;

                break;
            }
        }

        void Removed(Types.User user, string reason)
        {
            // The handler detaches itself first, so each user is handled at most once.
            user.Removed -= Removed;

            if (user == Bind)
            {
                Close();

                return;
            }

            // Only the first wrapper for the user is removed. The break is needed because going on
            // with foreach after Remove would throw InvalidOperationException.
            foreach (var bind in Multi)
            {
                if (bind.Bind != user)
                    continue;

                Multi.Remove(bind);

                break;
            }

            // The window stays open until its last user is removed.
            if (Multi.Count == 0)
                Close();
        }

        void Changed(Types.User user, string reason)
        {
            // Any reason other than Status is ignored. If the same user reports, nothing changes.
            // Otherwise the Removed and Changed handlers move from the old Bind to the new user,
            // and the grid is rebuilt for that user.
            if (reason == nameof(Bind.Status))
            {
                if (Bind == user)
                    return;

                Bind.Removed -= Removed;
                Bind.Changed -= Changed;

                Bind = user;

                Bind.Removed += Removed;
                Bind.Changed += Changed;

                property.SelectedObject = Format.Factory.User(user, false, false);

            }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUser));
            tab = new System.Windows.Forms.TabControl();
            page = new TabPage();
            property = new System.Windows.Forms.PropertyGrid();
            tabHistory = new System.Windows.Forms.TabPage();
            history = new Controls.History();
            tab.SuspendLayout();
            SuspendLayout();
            page.SuspendLayout();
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
            tabHistory.Location = new System.Drawing.Point(4, 4);
            tabHistory.Name = "tabHistory";
            tabHistory.Padding = new System.Windows.Forms.Padding(3);
            tabHistory.Size = new System.Drawing.Size(296, 415);
            tabHistory.TabIndex = 1;
            tabHistory.Text = "History";
            tabHistory.UseVisualStyleBackColor = true;
            tabHistory.Controls.Add(history);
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
            // frmUser
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(304, 441);
            Controls.Add(tab);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "User";
            Text = "...";
            Load += new System.EventHandler(OnLoad);
            Closed += new System.EventHandler(OnClose);
            tab.ResumeLayout(false);
            page.ResumeLayout(false);
            ResumeLayout(false);
        }

        private TabControl tab;
        private TabPage tabHistory;
        private PropertyGrid property;
        private TabPage page;
        private Controls.History history;
    }
}
