/*
 * Lets the user edit one system, or several at once, in a form. With one system, the load handler
 * builds Table lists of users, groups, sites, channels, patches and peers and binds each one to
 * its own SourceGrid data grid, while the two property grids show a Format.System wrapper and a
 * Format.SystemInfo view of that same system. With a list of systems, the form keeps only a
 * property sheet over one Format.System per system and removes every other tab. Which user and
 * peer lists are built depends on the kind of group list Table.Factory returns. Both constructors
 * only wire Load and FormClosed, so all binding waits until the form is first loaded, and a null
 * Bind is what marks the multi-system mode.
 */
using Controls;
using RRSOAP;
using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Table;

namespace Forms
{
    public partial class frmSystem : Form
    {
        /// <summary>
        /// The single system being edited. It stays null when the form is built from a list, and
        /// frmSystem_Load tests it to choose the mode.
        /// </summary>
        private Types.System bind;
        /// <summary>
        /// Systems edited together on the property sheet. Only the list constructor sets it, so it
        /// is null in single-system mode.
        /// </summary>
        private List<Types.System> multi;
        private Site site;
        /// <summary>
        /// Only one of these two is created per load: peerP25Local when the group list is GroupP25,
        /// peerLocal in every other case.
        /// </summary>
        private PeerLocal peerLocal;
        private PeerP25Local peerP25Local;
        private Patch patch;
        /// <summary>
        /// Set from the object Table.Factory.Channel returns, through 'as' casts, so each field
        /// stays null unless the list is of that exact kind.
        /// </summary>
        private ChannelAnalog channelAnalog;
        private ChannelMixed channelMixed;
        private ChannelP25 channelP25;
        /// <summary>
        /// Set the same way from Table.Factory.Group, and these fields decide which user and peer
        /// lists frmSystem_Load creates.
        /// </summary>
        private GroupAnalog groupAnalog;
        private GroupMixed groupMixed;
        private GroupP25 groupP25;
        /// <summary>
        /// The user list is picked from the group kind: UserP25 for GroupP25, UserMixed for
        /// GroupMixed, and otherwise UserAnalog, even when the group list matches none of the three
        /// group types.
        /// </summary>
        private UserAnalog userAnalog;
        private UserMixed userMixed;
        private UserP25 userP25;
        /// <summary>
        /// Every property name on the Format.System type, plus each display name that differs from
        /// its name. It is filled once by the single-system constructor and stays empty in
        /// multi-system mode.
        /// </summary>
        private List<string> propertyNames = new List<string>();
        /// <summary>
        /// The wrapper shown on propertyGrid1 in single-system mode, built with Grid: false. It is
        /// null when several systems are edited, because frmSystem_Load then builds a separate
        /// wrapper for each system.
        /// </summary>
        private Format.System format;
        /// <summary>
        /// Its Options are passed to Update at the end of both load paths.
        /// </summary>
        private Factory factory;
        private IContainer components;
        /// <summary>
        /// Designer-created controls; the numbered names that the handlers use are given readable
        /// aliases below.
        /// </summary>
        private TabPage tabPage1;
        private SourceGrid.DataGrid dataGrid1;
        private TabPage tabPage2;
        private SourceGrid.DataGrid dataGrid2;
        private TabPage tabPage3;
        private PropertyGrid propertyGrid1;
        private TabControl tabControl1;
        private TabPage tabPage4;
        private SourceGrid.DataGrid dataGrid3;
        private TabPage tabPage5;
        private SourceGrid.DataGrid dataGrid4;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel toolStripLabel1;
        private ToolStrip toolStrip2;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripLabel toolStripLabel2;
        private ToolStrip toolStrip3;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripLabel toolStripLabel3;
        private ToolStrip toolStrip4;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripLabel toolStripLabel4;
        private ToolStrip toolStrip5;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripButton toolStripButton7;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private ToolStripButton toolStripButton10;
        private ToolStripButton toolStripButton11;
        private ToolStripLabel toolStripLabel5;
        private ToolStripButton toolStripButton12;
        private ToolStripButton toolStripButton13;
        private ToolStripButton toolStripButton14;
        private ToolStripButton toolStripButton15;
        private ToolStripButton toolStripButton16;
        private ToolStripButton toolStripButton17;
        private ToolStripButton toolStripButton18;
        private ToolStripButton toolStripButton19;
        private ToolStripButton toolStripButton20;
        private ToolStripButton toolStripButton21;
        private ToolStripButton toolStripButton22;
        private ToolStripButton toolStripButton23;
        private ToolStripButton toolStripButton24;
        private ToolStripButton toolStripButton25;
        private ToolStripButton toolStripButton26;
        private ToolStripButton toolStripButton27;
        private ToolStripButton toolStripButton28;
        private ToolStripButton toolStripButton29;
        private ToolStripButton toolStripButton30;
        private ToolStripButton toolStripButton31;
        private ToolStripButton toolStripButton32;
        private ToolStripButton toolStripButton33;
        private ToolStripButton toolStripButton34;
        private ToolStripButton toolStripButton35;
        private ToolStripButton toolStripButton36;
        private ToolStripButton toolStripButton37;
        private ToolStripButton toolStripButton38;
        private ToolStripButton toolStripButton39;
        private ToolStripButton toolStripButton40;
        private ToolStripButton toolStripButton41;
        private ToolStripButton toolStripButton42;
        private ToolStripButton toolStripButton43;
        private ToolStripButton toolStripButton44;
        private ToolStripButton toolStripButton45;
        private ToolStripButton toolStripButton46;
        private ToolStripButton toolStripButton47;
        private ToolStripButton toolStripButton48;
        private ToolStripButton toolStripButton49;
        private ToolStripButton toolStripButton50;
        private ToolStripButton toolStripButton51;
        private ToolStripButton toolStripButton52;
        private ToolStripButton toolStripButton53;
        private ToolStripButton toolStripButton54;
        private ToolStripButton toolStripButton55;
        private ToolStripButton toolStripButton56;
        private ToolStripButton toolStripButton57;
        private ToolStripButton toolStripButton58;
        private ToolStripButton toolStripButton59;
        private ToolStripButton toolStripButton60;
        private ToolStripButton toolStripButton61;
        private ToolStripButton toolStripButton62;
        private ToolStripButton toolStripButton63;
        private ToolStripButton toolStripButton64;
        private ToolStripButton toolStripButton65;
        private ToolStripButton toolStripButton66;
        private ToolStripButton toolStripButton67;
        private ToolStripButton toolStripButton68;
        private ToolStripButton toolStripButton69;
        private ToolStripButton toolStripButton70;
        private ToolStripButton toolStripButton71;
        private ToolStripButton toolStripButton72;
        private ToolStripButton toolStripButton73;
        private ToolStripButton toolStripButton74;
        private ToolStripButton toolStripButton75;
        private ToolStripButton toolStripButton76;
        private ToolStripButton toolStripButton77;
        private ToolStripButton toolStripButton78;
        private ToolStripButton toolStripButton79;
        private TabPage tabPage6;
        private ToolStrip toolStrip6;
        private ToolStripButton toolStripButton80;
        private ToolStripButton toolStripButton81;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripButton toolStripButton82;
        private ToolStripButton toolStripButton83;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripButton toolStripButton84;
        private ToolStripButton toolStripButton85;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripButton toolStripButton86;
        private ToolStripButton toolStripButton87;
        private ToolStripLabel toolStripLabel6;
        private ToolStripButton toolStripButton88;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripButton toolStripButton89;
        private ToolStripButton toolStripButton90;
        private ToolStripButton toolStripButton91;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private SourceGrid.DataGrid dataGrid5;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripDropDownButton toolStripDropDownButton3;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripDropDownButton toolStripDropDownButton4;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripDropDownButton toolStripDropDownButton5;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripDropDownButton toolStripDropDownButton6;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripMenuItem toolStripMenuItem17;
        private ToolStripMenuItem toolStripMenuItem18;
        private TabPage tabPage7;
        private PropertyGrid propertyGrid2;
        private ToolStripDropDownButton toolStripDropDownButton7;
        private ToolStripMenuItem toolStripMenuItem19;
        private ToolStripMenuItem toolStripMenuItem20;
        private TabPage tabPage8;
        private ToolStrip toolStrip7;
        private ToolStripButton toolStripButton92;
        private ToolStripButton toolStripButton93;
        private ToolStripButton toolStripButton94;
        private ToolStripButton toolStripButton95;
        private ToolStripButton toolStripButton96;
        private ToolStripButton toolStripButton97;
        private ToolStripButton toolStripButton98;
        private ToolStripButton toolStripButton99;
        private ToolStripLabel toolStripLabel7;
        private ToolStripButton toolStripButton100;
        private ToolStripButton toolStripButton101;
        private ToolStripButton toolStripButton102;
        private ToolStripButton toolStripButton103;
        private ToolStripDropDownButton toolStripDropDownButton8;
        private ToolStripMenuItem toolStripMenuItem21;
        private ToolStripMenuItem toolStripMenuItem22;
        private ToolStripMenuItem toolStripMenuItem23;
        private SourceGrid.DataGrid dataGrid6;
        private ToolStrip toolStrip8;
        private ToolStripButton toolStripButton104;
        private ToolStripButton toolStripButton105;
        private ToolStripButton toolStripButton106;
        private ToolStripButton toolStripButton107;
        private ToolStripButton toolStripButton108;
        private ToolStripButton toolStripButton109;
        private ToolStripButton toolStripButton110;
        private ToolStripButton toolStripButton111;
        private ToolStripButton toolStripButton112;
        private ToolStripButton toolStripButton113;
        private ToolStripLabel toolStripLabel8;
        private ToolStripMenuItem toolStripMenuItem24;
        private ToolStripMenuItem toolStripMenuItem25;
        private ToolStripMenuItem toolStripMenuItem26;
        private ToolStripDropDownButton toolStripDropDownButton9;
        private ToolStripButton toolStripButton114;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripButton toolStripButton115;
        private ToolStripButton toolStripButton116;
        private ToolStripButton toolStripButton117;
        private ToolStripMenuItem toolStripMenuItem27;
        private ToolStripMenuItem toolStripMenuItem28;

        // The handlers of frmSystem.Rows, .Commands and .Grids name the numbered designer controls as follows.
        private SourceGrid.DataGrid userGrid => dataGrid1;
        private SourceGrid.DataGrid groupGrid => dataGrid2;
        private PropertyGrid systemGrid => propertyGrid1;
        private SourceGrid.DataGrid siteGrid => dataGrid3;
        private SourceGrid.DataGrid channelGrid => dataGrid4;
        private ToolStripButton toggleUsersButton => toolStripButton12;
        private ToolStripButton toggleGroupsButton => toolStripButton37;
        private ToolStripButton toggleSitesButton => toolStripButton54;
        private ToolStripButton toggleChannelsButton => toolStripButton71;
        private SourceGrid.DataGrid patchGrid => dataGrid5;
        private PropertyGrid fieldGrid => propertyGrid2;
        private SourceGrid.DataGrid peerGrid => dataGrid6;

        /// <summary>
        /// Null in multi-system mode. The private setter means only this class assigns it, and only
        /// the single-system constructor does so.
        /// </summary>
        public Types.System Bind
        {
            get
            {
                return this.bind;
            }
            private set
            {
                this.bind = value;
            }
        }

        /// <summary>
        /// Null in single-system mode; set only by the list constructor.
        /// </summary>
        public List<Types.System> Multi
        {
            get
            {
                return this.multi;
            }
            private set
            {
                this.multi = value;
            }
        }

        /// <summary>
        /// The same factory instance, seen through the Types.IFactory interface.
        /// </summary>
        private Types.IFactory Factory => factory;

        /// <summary>
        /// Order matters here: Bind must be set before the Removed subscription, the format wrapper
        /// and the Bind.Frame placement read it. InitializeComponent must run before the form is
        /// positioned. A null system throws at the Removed subscription.
        /// </summary>
        public frmSystem(Factory factory, Types.System system)
        {
            this.factory = factory;
            // Manual placement keeps a location assigned to the form from being replaced by a
            // Windows default placement.
            StartPosition = FormStartPosition.Manual;
            Bind = system;
            // OnBindRemoved runs whenever the bound system raises Removed while this form is
            // subscribed.
            Bind.Removed += OnBindRemoved;
            format = new Format.System(Bind, Grid: false);
            InitializeComponent();
            Forms.Factory.StartPosition(this, Bind.Frame);
            FormClosed += frmSystem_Closed;
            Load += frmSystem_Load;
            // Descriptors are read from the wrapper's type, so the list covers every property the
            // property grid can show for a single system.
            foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(format.GetType()))
            {
                propertyNames.Add(descriptor.Name);
                // Adding a display name only when it differs avoids duplicates. For example, a
                // property Id shown as "System ID" adds both strings, while a property with no
                // distinct display name adds its name once.
                if (!string.IsNullOrEmpty(descriptor.DisplayName) && descriptor.DisplayName != descriptor.Name)
                {
                    propertyNames.Add(descriptor.DisplayName);
                }
            }
        }

        /// <summary>
        /// Unlike the single-system constructor, this one sets no start position, makes no Removed
        /// subscription and builds no format wrapper, and propertyNames stays empty. A null list
        /// fails only later, in the foreach of frmSystem_Load.
        /// </summary>
        public frmSystem(Factory factory, List<Types.System> system)
        {
            this.factory = factory;
            Multi = system;
            InitializeComponent();
            FormClosed += frmSystem_Closed;
            Load += frmSystem_Load;
        }

        /// <summary>
        /// Binds the six grids to the Table lists for the system's protocol and the two property
        /// sheets to the system. Several systems are edited together on the property sheet alone.
        /// </summary>
        private void frmSystem_Load(object sender, global::System.EventArgs e)
        {
            // A null Bind means the list constructor was used, so no Table lists or grids are
            // built.
            if (Bind == null)
            {
                List<Format.System> formats = new List<Format.System>();
                foreach (Types.System system in Multi)
                {
                    // The single-argument constructor is used here, unlike the single-system
                    // wrapper, which is built with Grid: false.
                    formats.Add(new Format.System(system));
                }
                // Given several objects, PropertyGrid shows only the properties they all share,
                // and an edit is applied to every selected wrapper.
                propertyGrid1.SelectedObjects = formats.ToArray();
                // Clearing and re-adding leaves tabPage3 as the only page, because none of the
                // data grids is bound in this mode.
                tabControl1.TabPages.Clear();
                tabControl1.TabPages.Add(tabPage3);
                // The title joins the labels in list order; for systems labelled North and South,
                // it reads "North, South".
                Text = string.Join(", ", Multi.ConvertAll(x => x.Label));
                // Update runs here as well, because the early return would otherwise skip the call
                // at the end of the method.
                Update(factory.Options);
                return;
            }
            Text = Bind.Label;
            // The site and patch lists do not depend on protocol and are always built from the
            // bound system.
            site = new Table.Site(Bind);
            patch = new Patch(Bind);
            // The channel and group lists come from Table.Factory; users and peers follow the kind
            // of group list it picked for the protocol.
            object channels = Table.Factory.Channel(Bind);
            // Table.Factory returns an untyped object, and the three casts leave non-null only the
            // field whose type matches it.
            channelAnalog = channels as ChannelAnalog;
            channelMixed = channels as ChannelMixed;
            channelP25 = channels as ChannelP25;
            object groups = Table.Factory.Group(Bind);
            groupAnalog = groups as GroupAnalog;
            groupMixed = groups as GroupMixed;
            groupP25 = groups as GroupP25;
            object users, peers;
            // A P25 group list selects the P25 user and peer lists. A mixed list selects mixed
            // users with local peers, and anything else gets analog users with local peers.
            if (groupP25 != null)
            {
                users = userP25 = new UserP25(Bind);
                peers = peerP25Local = new PeerP25Local(Bind);
            }
            else
            {
                if (groupMixed != null)
                    users = userMixed = new UserMixed(Bind);
                else
                    users = userAnalog = new UserAnalog(Bind);
                peers = peerLocal = new PeerLocal(Bind);
            }
            // Each grid receives its layout from the matching ui member of the system, together
            // with the list built above. Every list must implement IBoundList or the cast in Bound
            // throws.
            Bound(dataGrid1, Bind.uiUsers, users);
            Bound(dataGrid2, Bind.uiGroups, groups);
            Bound(dataGrid3, Bind.uiSites, site);
            Bound(dataGrid4, Bind.uiChannels, channels);
            Bound(dataGrid5, Bind.uiPatches, patch);
            Bound(dataGrid6, Bind.uiPeers, peers);
            // Custom painting is attached only to the user, group, channel and patch grids, so the
            // site and peer grids keep their themed default drawing.
            dataGrid1.CellPainting += OnUserGridCellPainting;
            dataGrid2.CellPainting += OnGroupGridCellPainting;
            dataGrid4.CellPainting += OnChannelGridCellPainting;
            dataGrid5.CellPainting += OnPatchGridCellPainting;
            // Only the patch grid also reacts to mouse clicks.
            dataGrid5.MouseClick += OnPatchGridMouseClick;
            // The same wrapper kept in format is shown here, so its Changed event reports edits
            // made in this property grid.
            propertyGrid1.SelectedObject = format;
            // The second property sheet gets its own SystemInfo view of the bound system, and no
            // change event is subscribed for it.
            propertyGrid2.SelectedObject = new Format.SystemInfo(Bind);
            format.Changed += frmSystem_PropertyChanged;
            Update(factory.Options);
        }

        /// <summary>
        /// The theme and column layout are applied before the data source is assigned. The list is
        /// cast to DevAge's IBoundList, which throws InvalidCastException for any object that does
        /// not implement it; a null list is assigned as null.
        /// </summary>
        private static void Bound(SourceGrid.DataGrid grid, UI.Grid layout, object list)
        {
            global::Controls.Theme.Apply(grid, layout);
            grid.DataSource = (DevAge.ComponentModel.IBoundList)list;
        }
    }
}

