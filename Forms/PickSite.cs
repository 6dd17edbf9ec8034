using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Format;
using Types;
using VFO = Types.VFO;
using Site = Types.Site;
using Channel = Types.Channel;
namespace Forms
{
    public class PickSite : Form
    {
        private VFO refVFO;
        private bool pickingStore;
        private System.ComponentModel.IContainer components;
        private CheckBox hideAPCOP25;
        private CheckBox hideConventional;
        private CheckBox hideEDACS48;
        private CheckBox hideEDACS96;
        private CheckBox hideLTR;
        private CheckBox hideMotorola;
        private CheckBox hideMPT1327;
        private CheckBox hideVoice;
        private TreeView treeView1;
        private Button okButton;
        private Button cancelButton;

        public PickSite(VFO vfo)
        {
            refVFO = vfo;
            InitializeComponent();
        }

        /// <summary>
        /// The protocols whose box is checked: each box holds the VFO's switch for its protocol,
        /// and the tree lists the protocols the VFO takes.
        /// </summary>
        private List<Protocols> GetHiddenProtocols()
        {
            List<Protocols> result = new List<Protocols>();
            if (hideAPCOP25.Checked)
            {
                result.Add(Protocols.APCOP25);
            }
            if (hideEDACS48.Checked)
            {
                result.Add(Protocols.EDACS48);
            }
            if (hideEDACS96.Checked)
            {
                result.Add(Protocols.EDACS96);
            }
            if (hideLTR.Checked)
            {
                result.Add(Protocols.LTR);
            }
            if (hideMotorola.Checked)
            {
                result.Add(Protocols.Motorola);
            }
            if (hideMPT1327.Checked)
            {
                result.Add(Protocols.MPT1327);
            }
            return result;
        }

        /// <summary>
        /// Handlers fire when Load copies settings into the checkboxes; this guard keeps the tree
        /// empty until Load sets pickingStore after the last checkbox is copied.
        /// </summary>
        private void PopulateTree(object obj)
        {
            if (!pickingStore)
            {
                return;
            }
            treeView1.SuspendLayout();
            treeView1.Nodes.Clear();
            // obj is a Channel, a Site, a system node's tag or null; only a Channel or Site picks
            // a node to reselect, anything else just rebuilds.
            Channel c = obj as Channel;
            Site s = null;
            if (c == null)
            {
                s = obj as Site;
            }
            else
            {
                s = c.Site;
            }
            Store store = refVFO.Radio.Store;
            List<Protocols> p = GetHiddenProtocols();
            bool showVoice = hideVoice.Checked;
            foreach (Protocols protocol in p)
            {
                ConcurrentDictionary<uint, Types.System> systems = null;
                // Protocols with no stored systems add no nodes.
                if (!store.Systems.TryGetValue(protocol, out systems))
                {
                    continue;
                }
                Format.IFormat format = Format.Factory.Format(protocol, store);
                List<Types.System> sv = systems.Values.ToList();
                sv.Sort(Types.System.Compare);
                foreach (Types.System system in sv)
                {
                    TreeNode systemNode = treeView1.Nodes.Add(string.Format("{0} [{1}-{2}]", system.Protocol, format.System(system.ID), system.Label));
                    systemNode.Tag = system;
                    List<Site> csl = system.Sites.Values.ToList();
                    csl.Sort(Types.Site.Compare);
                    foreach (Site site in csl)
                    {
                        // Sites without channels get no node, so they can never be selected.
                        if (site.Channels.Count <= 0)
                        {
                            continue;
                        }
                        TreeNode siteNode = systemNode.Nodes.Add(string.Format("{0} [{1}]", format.Site(site.ID), site.Label));
                        siteNode.Tag = site;
                        bool expand = false;
                        if (object.ReferenceEquals(site, s))
                        {
                            treeView1.SelectedNode = siteNode;
                            siteNode.EnsureVisible();
                            // Clearing s makes only the first matching site become selected.
                            s = null;
                            expand = true;
                        }
                        List<Channel> clc = site.Channels.Values.ToList();
                        clc.Sort(Channel.Compare);
                        foreach (Channel channel in clc)
                        {
                            // Channels with no frequency are left out.
                            if (channel.Hertz <= 0L)
                            {
                                continue;
                            }
                            if (!showVoice && !channel.Control)
                            {
                                continue;
                            }
                            string label = channel.Label;
                            if (string.IsNullOrEmpty(label))
                            {
                                // An unlabelled control channel shows as "c"; an unlabelled voice
                                // channel shows an empty label.
                                label = channel.Control ? "c" : "";
                            }
                            TreeNode channelNode = siteNode.Nodes.Add(string.Format("{0} [{1}]", format.Hertz(channel.Hertz), label));
                            channelNode.Tag = channel;
                            // A channel matches by reference or by equal frequency, so the first
                            // channel in tree order with the same Hertz is selected, even under
                            // another site.
                            if (c != null && (object.ReferenceEquals(channel, c) || c.Hertz == channel.Hertz))
                            {
                                treeView1.SelectedNode = channelNode;
                                channelNode.EnsureVisible();
                                c = null;
                                // A selected channel is already shown by EnsureVisible, so the
                                // site is not expanded as well.
                                expand = false;
                            }
                        }
                        if (expand)
                        {
                            siteNode.Expand();
                        }
                    }
                }
            }
            treeView1.ResumeLayout();
            treeView1.Select();
        }

        private void PickSitePickYours_Load(object obj, EventArgs e)
        {
            Channel channel = null;
            Site site = null;
            hideAPCOP25.Checked = refVFO.APCOP25;
            hideConventional.Checked = refVFO.Discover;
            hideEDACS48.Checked = refVFO.EDACS48;
            hideEDACS96.Checked = refVFO.EDACS96;
            hideLTR.Checked = refVFO.LTR;
            hideMotorola.Checked = refVFO.Motorola;
            hideMPT1327.Checked = refVFO.MPT1327;
            hideVoice.Checked = refVFO.Voice;
            // Set only after every checkbox is copied, so none of the copies rebuild the tree.
            pickingStore = true;
            channel = refVFO.Current ?? refVFO.Manual;
            // An active radio reselects its live or manual channel; otherwise the stored channel,
            // then the stored site, is tried. If both lookups fail, the tree is built with nothing selected.
            if (refVFO.Radio.Active)
            {
                PopulateTree(channel);
            }
            else if (refVFO.Radio.Store.GetChannelByLogID(refVFO.ChannelRef, out channel))
            {
                PopulateTree(channel);
            }
            else if (refVFO.Radio.Store.GetSiteByLogID(refVFO.SiteRef, out site))
            {
                PopulateTree(site);
            }
            else
            {
                PopulateTree(null);
            }
        }

        private void OKButton_Click(object obj, EventArgs e)
        {
            TreeNode node = treeView1.SelectedNode;
            if (node == null)
            {
                return;
            }
            if (node.Tag is Channel)
            {
                Channel channel = node.Tag as Channel;
                refVFO.Control(channel);
                refVFO.Discover = false;
            }
            else if (node.Tag is Types.Site)
            {
                Site site = node.Tag as Site;
                // The first control channel in dictionary order is used. A site with no control
                // channel still gets Discover cleared and Chase set.
                foreach (Channel next in site.Channels.Values)
                {
                    if (!next.Control)
                    {
                        continue;
                    }
                    // An inactive radio can't be tuned, so the site and channel log IDs are stored
                    // for later use.
                    if (refVFO.Radio.Active)
                    {
                        refVFO.Control(next);
                    }
                    else
                    {
                        refVFO.SiteRef = site.LogID;
                        refVFO.ChannelRef = next.LogID;
                    }
                    break;
                }
                refVFO.Discover = false;
                refVFO.Chase = true;
            }
            Close();
        }

        private void AdoptStore_Click(object obj, EventArgs e)
        {
            // The dialog closes before the receiver is handed back to automatic control.
            Close();
            refVFO.Radio.Store.Container.Factory.Activate(refVFO);
        }

        private void OnHiderChanged(object sender, EventArgs e)
        {
            refVFO.APCOP25 = hideAPCOP25.Checked;
            // Each filter change writes its setting to the VFO and rebuilds the tree, keeping the
            // current selection if it is still listed.
            PopulateTree(treeView1.SelectedNode?.Tag);
        }

        private void Hide_CheckedChanged(object sender, EventArgs e)
        {
            refVFO.EDACS48 = hideEDACS48.Checked;
            PopulateTree(treeView1.SelectedNode?.Tag);
        }

        private void Hide_CheckedChanged_1(object sender, EventArgs e)
        {
            refVFO.EDACS96 = hideEDACS96.Checked;
            PopulateTree(treeView1.SelectedNode?.Tag);
        }

        private void Hide_CheckedChanged_2(object sender, EventArgs e)
        {
            refVFO.LTR = hideLTR.Checked;
            PopulateTree(treeView1.SelectedNode?.Tag);
        }

        private void Hide_CheckedChanged_3(object sender, EventArgs e)
        {
            refVFO.Motorola = hideMotorola.Checked;
            PopulateTree(treeView1.SelectedNode?.Tag);
        }

        private void Hide_CheckedChanged_4(object sender, EventArgs e)
        {
            refVFO.MPT1327 = hideMPT1327.Checked;
            PopulateTree(treeView1.SelectedNode?.Tag);
        }

        private void HideConventionalControl_CheckedChanged(object sender, EventArgs e)
        {
            // This setting filters nothing in the tree, so no rebuild is needed.
            refVFO.Discover = hideConventional.Checked;
        }

        private void Hide_CheckedChanged_5(object sender, EventArgs e)
        {
            refVFO.Voice = hideVoice.Checked;
            PopulateTree(treeView1.SelectedNode?.Tag);
        }

        private void OnDeactivate(object obj, EventArgs e)
        {
            // Losing focus closes the dialog with no tuning change.
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PickSite));
            hideAPCOP25 = new CheckBox();
            hideConventional = new CheckBox();
            hideEDACS48 = new CheckBox();
            hideEDACS96 = new CheckBox();
            hideLTR = new CheckBox();
            hideMotorola = new CheckBox();
            hideMPT1327 = new CheckBox();
            hideVoice = new CheckBox();
            treeView1 = new TreeView();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            // hideAPCOP25
            hideAPCOP25.AutoSize = true;
            hideAPCOP25.Checked = true;
            hideAPCOP25.CheckState = CheckState.Checked;
            hideAPCOP25.Location = new Point(15, 12);
            hideAPCOP25.Name = "hideAPCOP25";
            hideAPCOP25.Size = new Size(77, 17);
            hideAPCOP25.TabIndex = 1;
            hideAPCOP25.Text = "P25";
            hideAPCOP25.UseVisualStyleBackColor = true;
            hideAPCOP25.CheckedChanged += new EventHandler(OnHiderChanged);
            // hideConventional
            hideConventional.AutoSize = true;
            hideConventional.Checked = true;
            hideConventional.CheckState = CheckState.Checked;
            hideConventional.Location = new Point(16, 150);
            hideConventional.Name = "hideConventional";
            hideConventional.Size = new Size(68, 17);
            hideConventional.TabIndex = 6;
            hideConventional.Text = "Discover New Conv. Sites";
            hideConventional.UseVisualStyleBackColor = true;
            hideConventional.CheckedChanged += new EventHandler(HideConventionalControl_CheckedChanged);
            // hideEDACS48
            hideEDACS48.AutoSize = true;
            hideEDACS48.Checked = true;
            hideEDACS48.CheckState = CheckState.Checked;
            hideEDACS48.Location = new Point(15, 35);
            hideEDACS48.Name = "hideEDACS48";
            hideEDACS48.Size = new Size(74, 17);
            hideEDACS48.TabIndex = 2;
            hideEDACS48.Text = "EDACS48";
            hideEDACS48.UseVisualStyleBackColor = true;
            hideEDACS48.CheckedChanged += new EventHandler(Hide_CheckedChanged);
            // hideEDACS96
            hideEDACS96.AutoSize = true;
            hideEDACS96.Checked = true;
            hideEDACS96.CheckState = CheckState.Checked;
            hideEDACS96.Location = new Point(15, 58);
            hideEDACS96.Name = "hideEDACS96";
            hideEDACS96.Size = new Size(74, 17);
            hideEDACS96.TabIndex = 4;
            hideEDACS96.Text = "EDACS96";
            hideEDACS96.UseVisualStyleBackColor = true;
            hideEDACS96.CheckedChanged += new EventHandler(Hide_CheckedChanged_1);
            // hideLTR
            hideLTR.AutoSize = true;
            hideLTR.Checked = true;
            hideLTR.CheckState = CheckState.Checked;
            hideLTR.Location = new Point(15, 81);
            hideLTR.Name = "hideLTR";
            hideLTR.Size = new Size(47, 17);
            hideLTR.TabIndex = 5;
            hideLTR.Text = "LTR";
            hideLTR.UseVisualStyleBackColor = true;
            hideLTR.CheckedChanged += new EventHandler(Hide_CheckedChanged_2);
            // hideMotorola
            hideMotorola.AutoSize = true;
            hideMotorola.Checked = true;
            hideMotorola.CheckState = CheckState.Checked;
            hideMotorola.Location = new Point(15, 104);
            hideMotorola.Name = "hideMotorola";
            hideMotorola.Size = new Size(67, 17);
            hideMotorola.TabIndex = 0;
            hideMotorola.Text = "Motorola";
            hideMotorola.UseVisualStyleBackColor = true;
            hideMotorola.CheckedChanged += new EventHandler(Hide_CheckedChanged_3);
            // hideMPT1327
            hideMPT1327.AutoSize = true;
            hideMPT1327.Checked = true;
            hideMPT1327.CheckState = CheckState.Checked;
            hideMPT1327.Location = new Point(16, 127);
            hideMPT1327.Name = "hideMPT1327";
            hideMPT1327.Size = new Size(73, 17);
            hideMPT1327.TabIndex = 3;
            hideMPT1327.Text = "MPT1327";
            hideMPT1327.UseVisualStyleBackColor = true;
            hideMPT1327.CheckedChanged += new EventHandler(Hide_CheckedChanged_4);
            // hideVoice
            hideVoice.AutoSize = true;
            hideVoice.Checked = true;
            hideVoice.CheckState = CheckState.Checked;
            hideVoice.Location = new Point(17, 173);
            hideVoice.Name = "hideVoice";
            hideVoice.Size = new Size(138, 17);
            hideVoice.TabIndex = 7;
            hideVoice.Text = "Voice";
            hideVoice.UseVisualStyleBackColor = true;
            hideVoice.CheckedChanged += new EventHandler(Hide_CheckedChanged_5);
            // treeView1
            treeView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            treeView1.Location = new Point(167, 12);
            treeView1.Name = "treeView1";
            treeView1.Size = new Size(457, 242);
            treeView1.TabIndex = 8;
            // okButton
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.Location = new Point(468, 272);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 9;
            okButton.Text = "&OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(OKButton_Click);
            // cancelButton
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(549, 272);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 23);
            cancelButton.TabIndex = 10;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += (sender, e) => Close();
            // PickSite
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(636, 307);
            Controls.Add(hideVoice);
            Controls.Add(hideEDACS96);
            Controls.Add(hideEDACS48);
            Controls.Add(hideMPT1327);
            Controls.Add(hideLTR);
            Controls.Add(hideMotorola);
            Controls.Add(hideAPCOP25);
            Controls.Add(hideConventional);
            Controls.Add(treeView1);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ControlBox = false;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PickSite";
            Text = "Picklist";
            Deactivate += new EventHandler(OnDeactivate);
            Load += new EventHandler(PickSitePickYours_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
