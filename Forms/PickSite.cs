/*
 * Shows a dialog where the user picks a stored site or channel for one VFO and edits the VFO's
 * protocol, voice and discovery flags. Load copies the VFO flags into the checkboxes, sets loaded,
 * then builds the tree once with the VFO's current, manual or stored channel or site selected.
 * After that, each checkbox handler writes its flag straight to the VFO, and all but the discovery
 * one call PopulateTree with the selected node's Tag so the choice survives the rebuild. Node Tags
 * hold System, Site or Channel objects, which OK reads to tune the VFO or store its log IDs before
 * closing.
 */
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
    /// <summary>
    /// The dialog returns no value of its own; its effect is the changes made to the VFO passed in.
    /// Filter changes are written as soon as a box is toggled, so Cancel or losing focus does not
    /// undo them.
    /// </summary>
    public class PickSite : Form
    {
        /// <summary>
        /// Read for the initial settings and written by every handler for as long as the form
        /// exists.
        /// </summary>
        private VFO refVFO;
        /// <summary>
        /// False until PickSite_Load has copied all VFO flags; while it is false, PopulateTree
        /// returns at once.
        /// </summary>
        private bool loaded;
        private System.ComponentModel.IContainer components;
        private CheckBox showAPCOP25;
        private CheckBox discoverConventional;
        private CheckBox showEDACS48;
        private CheckBox showEDACS96;
        private CheckBox showLTR;
        private CheckBox showMotorola;
        private CheckBox showMPT1327;
        private CheckBox showVoice;
        /// <summary>
        /// Top-level nodes are systems, their children are sites, and the sites' children are
        /// channels; each node's Tag is the object it shows.
        /// </summary>
        private TreeView siteTree;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// InitializeComponent attaches each CheckedChanged handler after setting that box's
        /// starting state, so construction fires none of them.
        /// </summary>
        public PickSite(VFO vfo)
        {
            refVFO = vfo;
            InitializeComponent();
        }

        /// <summary>
        /// The protocols whose box is checked: each box holds the VFO's switch for its protocol,
        /// and the tree lists the protocols the VFO takes.
        /// </summary>
        private List<Protocols> GetShownProtocols()
        {
            // The order of the adds sets the order of the protocol groups in the tree. For
            // example, with only LTR and MPT1327 checked, the result is [LTR, MPT1327]; the Voice
            // and Discover boxes are not read here.
            List<Protocols> result = new List<Protocols>();
            if (showAPCOP25.Checked)
            {
                result.Add(Protocols.APCOP25);
            }
            if (showEDACS48.Checked)
            {
                result.Add(Protocols.EDACS48);
            }
            if (showEDACS96.Checked)
            {
                result.Add(Protocols.EDACS96);
            }
            if (showLTR.Checked)
            {
                result.Add(Protocols.LTR);
            }
            if (showMotorola.Checked)
            {
                result.Add(Protocols.Motorola);
            }
            if (showMPT1327.Checked)
            {
                result.Add(Protocols.MPT1327);
            }
            return result;
        }

        /// <summary>
        /// Handlers fire when Load copies settings into the checkboxes; this guard keeps the tree
        /// empty until Load sets loaded after the last checkbox is copied.
        /// </summary>
        private void PopulateTree(object obj)
        {
            if (!loaded)
            {
                return;
            }
            // Layout is held while every node is removed and re-added, and is resumed at the end.
            siteTree.SuspendLayout();
            // The old nodes and their selection are discarded here, so only obj carries the
            // previous choice into the new tree.
            siteTree.Nodes.Clear();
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
            // The store is read at call time, so each rebuild shows what the store holds now.
            Store store = refVFO.Radio.Store;
            List<Protocols> protocols = GetShownProtocols();
            // Read once for the whole rebuild; when it is false, only control channels are listed.
            bool voice = showVoice.Checked;
            foreach (Protocols protocol in protocols)
            {
                ConcurrentDictionary<uint, Types.System> systems = null;
                // Protocols with no stored systems add no nodes.
                if (!store.Systems.TryGetValue(protocol, out systems))
                {
                    continue;
                }
                // One formatter per protocol turns system IDs, site IDs and frequencies into
                // display text.
                Format.IFormat format = Format.Factory.Format(protocol, store);
                List<Types.System> systemList = systems.Values.ToList();
                systemList.Sort(Types.System.Compare);
                foreach (Types.System system in systemList)
                {
                    // The node text is the protocol, followed by the formatted system ID and the
                    // label in brackets.
                    TreeNode systemNode = siteTree.Nodes.Add(string.Format("{0} [{1}-{2}]", system.Protocol, format.System(system.ID), system.Label));
                    systemNode.Tag = system;
                    List<Site> siteList = system.Sites.Values.ToList();
                    siteList.Sort(Types.Site.Compare);
                    foreach (Site site in siteList)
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
                            siteTree.SelectedNode = siteNode;
                            siteNode.EnsureVisible();
                            // Clearing s makes only the first matching site become selected.
                            s = null;
                            expand = true;
                        }
                        List<Channel> channelList = site.Channels.Values.ToList();
                        channelList.Sort(Channel.Compare);
                        foreach (Channel channel in channelList)
                        {
                            // Channels with no frequency are left out.
                            if (channel.Hertz <= 0L)
                            {
                                continue;
                            }
                            if (!voice && !channel.Control)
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
                                siteTree.SelectedNode = channelNode;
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
            siteTree.ResumeLayout();
            // Focus moves to the tree so the keyboard acts on it at once.
            siteTree.Select();
        }

        /// <summary>
        /// Each copy below fires its handler only when the VFO value differs from the designer
        /// default of checked. The handler writes the same value back to the VFO, and PopulateTree
        /// returns early because loaded is still false.
        /// </summary>
        private void PickSite_Load(object obj, EventArgs e)
        {
            Channel channel = null;
            Site site = null;
            showAPCOP25.Checked = refVFO.APCOP25;
            discoverConventional.Checked = refVFO.Discover;
            showEDACS48.Checked = refVFO.EDACS48;
            showEDACS96.Checked = refVFO.EDACS96;
            showLTR.Checked = refVFO.LTR;
            showMotorola.Checked = refVFO.Motorola;
            showMPT1327.Checked = refVFO.MPT1327;
            showVoice.Checked = refVFO.Voice;
            // Set only after every checkbox is copied, so none of the copies rebuild the tree.
            loaded = true;
            // Current is preferred, with Manual as the fallback; on the inactive paths below, the
            // out argument overwrites this value.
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

        /// <summary>
        /// With nothing selected, the dialog stays open. A system node matches neither branch, so
        /// OK on a system just closes.
        /// </summary>
        private void OKButton_Click(object obj, EventArgs e)
        {
            TreeNode node = siteTree.SelectedNode;
            if (node == null)
            {
                return;
            }
            if (node.Tag is Channel)
            {
                Channel channel = node.Tag as Channel;
                // A channel node tunes the VFO directly, whether or not the radio is active, and
                // Chase keeps its value.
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
                // Both flags are set after the loop whether or not a control channel was found.
                refVFO.Discover = false;
                refVFO.Chase = true;
            }
            Close();
        }

        private void AdoptStore_Click(object obj, EventArgs e)
        {
            // The dialog closes before the receiver is handed back to automatic control.
            Close();
            // Runs after Close, with the VFO as the argument; the factory is reached through the
            // store's container.
            refVFO.Radio.Store.Container.Factory.Activate(refVFO);
        }

        private void ShowAPCOP25_CheckedChanged(object sender, EventArgs e)
        {
            refVFO.APCOP25 = showAPCOP25.Checked;
            // Each filter change writes its setting to the VFO and rebuilds the tree, keeping the
            // current selection if it is still listed.
            PopulateTree(siteTree.SelectedNode?.Tag);
        }

        private void ShowEDACS48_CheckedChanged(object sender, EventArgs e)
        {
            refVFO.EDACS48 = showEDACS48.Checked;
            PopulateTree(siteTree.SelectedNode?.Tag);
        }

        private void ShowEDACS96_CheckedChanged(object sender, EventArgs e)
        {
            refVFO.EDACS96 = showEDACS96.Checked;
            PopulateTree(siteTree.SelectedNode?.Tag);
        }

        private void ShowLTR_CheckedChanged(object sender, EventArgs e)
        {
            refVFO.LTR = showLTR.Checked;
            PopulateTree(siteTree.SelectedNode?.Tag);
        }

        private void ShowMotorola_CheckedChanged(object sender, EventArgs e)
        {
            refVFO.Motorola = showMotorola.Checked;
            PopulateTree(siteTree.SelectedNode?.Tag);
        }

        private void ShowMPT1327_CheckedChanged(object sender, EventArgs e)
        {
            refVFO.MPT1327 = showMPT1327.Checked;
            PopulateTree(siteTree.SelectedNode?.Tag);
        }

        private void DiscoverConventional_CheckedChanged(object sender, EventArgs e)
        {
            // This setting filters nothing in the tree, so no rebuild is needed.
            refVFO.Discover = discoverConventional.Checked;
        }

        private void ShowVoice_CheckedChanged(object sender, EventArgs e)
        {
            refVFO.Voice = showVoice.Checked;
            // If voice is turned off while a voice channel is selected, that channel drops out of
            // the tree, but its Site still matches, so the site node is selected and expanded
            // instead.
            PopulateTree(siteTree.SelectedNode?.Tag);
        }

        private void OnDeactivate(object obj, EventArgs e)
        {
            // Losing focus closes the dialog with no tuning change.
            Close();
        }
        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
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
        /// <summary>
        /// Every checkbox starts checked and the tree starts empty; Load then replaces the checkbox
        /// states. Cancel is also the form's CancelButton, so Escape closes the dialog too. The
        /// tree has no event handlers; its selection is read only by OK and by the rebuilds.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PickSite));
            showAPCOP25 = new CheckBox();
            discoverConventional = new CheckBox();
            showEDACS48 = new CheckBox();
            showEDACS96 = new CheckBox();
            showLTR = new CheckBox();
            showMotorola = new CheckBox();
            showMPT1327 = new CheckBox();
            showVoice = new CheckBox();
            siteTree = new TreeView();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();
            // showAPCOP25
            showAPCOP25.AutoSize = true;
            showAPCOP25.Checked = true;
            showAPCOP25.CheckState = CheckState.Checked;
            showAPCOP25.Location = new Point(15, 12);
            showAPCOP25.Name = "showAPCOP25";
            showAPCOP25.Size = new Size(77, 17);
            showAPCOP25.TabIndex = 1;
            showAPCOP25.Text = "P25";
            showAPCOP25.UseVisualStyleBackColor = true;
            showAPCOP25.CheckedChanged += new EventHandler(ShowAPCOP25_CheckedChanged);
            // discoverConventional
            discoverConventional.AutoSize = true;
            discoverConventional.Checked = true;
            discoverConventional.CheckState = CheckState.Checked;
            discoverConventional.Location = new Point(16, 150);
            discoverConventional.Name = "discoverConventional";
            discoverConventional.Size = new Size(68, 17);
            discoverConventional.TabIndex = 6;
            discoverConventional.Text = "Discover New Conv. Sites";
            discoverConventional.UseVisualStyleBackColor = true;
            discoverConventional.CheckedChanged += new EventHandler(DiscoverConventional_CheckedChanged);
            // showEDACS48
            showEDACS48.AutoSize = true;
            showEDACS48.Checked = true;
            showEDACS48.CheckState = CheckState.Checked;
            showEDACS48.Location = new Point(15, 35);
            showEDACS48.Name = "showEDACS48";
            showEDACS48.Size = new Size(74, 17);
            showEDACS48.TabIndex = 2;
            showEDACS48.Text = "EDACS48";
            showEDACS48.UseVisualStyleBackColor = true;
            showEDACS48.CheckedChanged += new EventHandler(ShowEDACS48_CheckedChanged);
            // showEDACS96
            showEDACS96.AutoSize = true;
            showEDACS96.Checked = true;
            showEDACS96.CheckState = CheckState.Checked;
            showEDACS96.Location = new Point(15, 58);
            showEDACS96.Name = "showEDACS96";
            showEDACS96.Size = new Size(74, 17);
            showEDACS96.TabIndex = 4;
            showEDACS96.Text = "EDACS96";
            showEDACS96.UseVisualStyleBackColor = true;
            showEDACS96.CheckedChanged += new EventHandler(ShowEDACS96_CheckedChanged);
            // showLTR
            showLTR.AutoSize = true;
            showLTR.Checked = true;
            showLTR.CheckState = CheckState.Checked;
            showLTR.Location = new Point(15, 81);
            showLTR.Name = "showLTR";
            showLTR.Size = new Size(47, 17);
            showLTR.TabIndex = 5;
            showLTR.Text = "LTR";
            showLTR.UseVisualStyleBackColor = true;
            showLTR.CheckedChanged += new EventHandler(ShowLTR_CheckedChanged);
            // showMotorola
            showMotorola.AutoSize = true;
            showMotorola.Checked = true;
            showMotorola.CheckState = CheckState.Checked;
            showMotorola.Location = new Point(15, 104);
            showMotorola.Name = "showMotorola";
            showMotorola.Size = new Size(67, 17);
            showMotorola.TabIndex = 0;
            showMotorola.Text = "Motorola";
            showMotorola.UseVisualStyleBackColor = true;
            showMotorola.CheckedChanged += new EventHandler(ShowMotorola_CheckedChanged);
            // showMPT1327
            showMPT1327.AutoSize = true;
            showMPT1327.Checked = true;
            showMPT1327.CheckState = CheckState.Checked;
            showMPT1327.Location = new Point(16, 127);
            showMPT1327.Name = "showMPT1327";
            showMPT1327.Size = new Size(73, 17);
            showMPT1327.TabIndex = 3;
            showMPT1327.Text = "MPT1327";
            showMPT1327.UseVisualStyleBackColor = true;
            showMPT1327.CheckedChanged += new EventHandler(ShowMPT1327_CheckedChanged);
            // showVoice
            showVoice.AutoSize = true;
            showVoice.Checked = true;
            showVoice.CheckState = CheckState.Checked;
            showVoice.Location = new Point(17, 173);
            showVoice.Name = "showVoice";
            showVoice.Size = new Size(138, 17);
            showVoice.TabIndex = 7;
            showVoice.Text = "Voice";
            showVoice.UseVisualStyleBackColor = true;
            showVoice.CheckedChanged += new EventHandler(ShowVoice_CheckedChanged);
            // siteTree
            siteTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            siteTree.Location = new Point(167, 12);
            siteTree.Name = "treeView1";
            siteTree.Size = new Size(457, 242);
            siteTree.TabIndex = 8;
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
            Controls.Add(showVoice);
            Controls.Add(showEDACS96);
            Controls.Add(showEDACS48);
            Controls.Add(showMPT1327);
            Controls.Add(showLTR);
            Controls.Add(showMotorola);
            Controls.Add(showAPCOP25);
            Controls.Add(discoverConventional);
            Controls.Add(siteTree);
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
            Load += new EventHandler(PickSite_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
