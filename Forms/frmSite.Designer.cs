namespace Forms
{
    partial class frmSite
    {
        #region Windows Form Designer generated code

        ///
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSite));
            this.controlPanels = new System.Windows.Forms.TabControl();
            this.controlPage1 = new System.Windows.Forms.TabPage();
            this.xToolBar1 = new System.Windows.Forms.ToolStrip();
            this.tool1Button1 = new System.Windows.Forms.ToolStripButton();
            this.tool1Button2 = new System.Windows.Forms.ToolStripButton();
            this.tool1Button3 = new System.Windows.Forms.ToolStripButton();
            this.tool1Button4 = new System.Windows.Forms.ToolStripButton();
            this.tool1DropDown1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tool1MenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool1MenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool1MenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool1Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tool1Button5 = new System.Windows.Forms.ToolStripButton();
            this.tool1Button6 = new System.Windows.Forms.ToolStripButton();
            this.tool1Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tool1Button7 = new System.Windows.Forms.ToolStripButton();
            this.tool1Button8 = new System.Windows.Forms.ToolStripButton();
            this.tool1Label1 = new System.Windows.Forms.ToolStripLabel();
            this.tool1Button9 = new System.Windows.Forms.ToolStripButton();
            this.tool1Button10 = new System.Windows.Forms.ToolStripButton();
            this.tool1Button11 = new System.Windows.Forms.ToolStripButton();
            this.xPropertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.controlPage2 = new System.Windows.Forms.TabPage();
            this.xToolBar2 = new System.Windows.Forms.ToolStrip();
            this.tool2Button1 = new System.Windows.Forms.ToolStripButton();
            this.tool2Button2 = new System.Windows.Forms.ToolStripButton();
            this.tool2Button3 = new System.Windows.Forms.ToolStripButton();
            this.tool2Button4 = new System.Windows.Forms.ToolStripButton();
            this.tool2DropDown1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tool2MenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool2MenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool2MenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool2Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tool2Button5 = new System.Windows.Forms.ToolStripButton();
            this.tool2Button6 = new System.Windows.Forms.ToolStripButton();
            this.tool2Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tool2Button7 = new System.Windows.Forms.ToolStripButton();
            this.tool2Button8 = new System.Windows.Forms.ToolStripButton();
            this.tool2Label1 = new System.Windows.Forms.ToolStripLabel();
            this.tool2Button9 = new System.Windows.Forms.ToolStripButton();
            this.tool2Button10 = new System.Windows.Forms.ToolStripButton();
            this.tool2Button11 = new System.Windows.Forms.ToolStripButton();
            this.xPropertyGrid2 = new System.Windows.Forms.PropertyGrid();
            this.controlPage3 = new System.Windows.Forms.TabPage();
            this.xToolBar3 = new System.Windows.Forms.ToolStrip();
            this.tool3Button1 = new System.Windows.Forms.ToolStripButton();
            this.tool3Button2 = new System.Windows.Forms.ToolStripButton();
            this.tool3Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tool3Button3 = new System.Windows.Forms.ToolStripButton();
            this.tool3Button4 = new System.Windows.Forms.ToolStripButton();
            this.tool3DropDown1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tool3MenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool3MenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool3MenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool3Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tool3Button5 = new System.Windows.Forms.ToolStripButton();
            this.tool3Button6 = new System.Windows.Forms.ToolStripButton();
            this.tool3Separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tool3Button7 = new System.Windows.Forms.ToolStripButton();
            this.tool3Button8 = new System.Windows.Forms.ToolStripButton();
            this.tool3Label1 = new System.Windows.Forms.ToolStripLabel();
            this.tool3Button9 = new System.Windows.Forms.ToolStripButton();
            this.tool3Button10 = new System.Windows.Forms.ToolStripButton();
            this.tool3Button11 = new System.Windows.Forms.ToolStripButton();
            this.tool3Button12 = new System.Windows.Forms.ToolStripButton();
            this.tool3Button13 = new System.Windows.Forms.ToolStripButton();
            this.tool3Separator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tool3Button14 = new System.Windows.Forms.ToolStripButton();
            this.tool3Button15 = new System.Windows.Forms.ToolStripButton();
            this.tool3Button16 = new System.Windows.Forms.ToolStripButton();
            this.xGrid3 = new SourceGrid.DataGrid();
            this.controlPage4 = new System.Windows.Forms.TabPage();
            this.xToolBar4 = new System.Windows.Forms.ToolStrip();
            this.tool4Button1 = new System.Windows.Forms.ToolStripButton();
            this.tool4Button2 = new System.Windows.Forms.ToolStripButton();
            this.tool4Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tool4Button3 = new System.Windows.Forms.ToolStripButton();
            this.tool4Button4 = new System.Windows.Forms.ToolStripButton();
            this.tool4DropDown1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tool4MenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool4MenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool4MenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool4Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tool4Button5 = new System.Windows.Forms.ToolStripButton();
            this.tool4Button6 = new System.Windows.Forms.ToolStripButton();
            this.tool4Separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tool4Button7 = new System.Windows.Forms.ToolStripButton();
            this.tool4Button8 = new System.Windows.Forms.ToolStripButton();
            this.tool4Label1 = new System.Windows.Forms.ToolStripLabel();
            this.tool4Button9 = new System.Windows.Forms.ToolStripButton();
            this.tool4Button10 = new System.Windows.Forms.ToolStripButton();
            this.tool4Button11 = new System.Windows.Forms.ToolStripButton();
            this.tool4Button12 = new System.Windows.Forms.ToolStripButton();
            this.tool4Button13 = new System.Windows.Forms.ToolStripButton();
            this.xGrid4 = new SourceGrid.DataGrid();
            this.controlPage5 = new System.Windows.Forms.TabPage();
            this.xToolBar5 = new System.Windows.Forms.ToolStrip();
            this.tool5Button1 = new System.Windows.Forms.ToolStripButton();
            this.tool5Button2 = new System.Windows.Forms.ToolStripButton();
            this.tool5Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tool5Button3 = new System.Windows.Forms.ToolStripButton();
            this.tool5Button4 = new System.Windows.Forms.ToolStripButton();
            this.tool5DropDown1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tool5MenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool5MenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool5MenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool5Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tool5Button5 = new System.Windows.Forms.ToolStripButton();
            this.tool5Button6 = new System.Windows.Forms.ToolStripButton();
            this.tool5Separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tool5Button7 = new System.Windows.Forms.ToolStripButton();
            this.tool5Button8 = new System.Windows.Forms.ToolStripButton();
            this.tool5Label1 = new System.Windows.Forms.ToolStripLabel();
            this.tool5Button9 = new System.Windows.Forms.ToolStripButton();
            this.tool5Button10 = new System.Windows.Forms.ToolStripButton();
            this.tool5Button11 = new System.Windows.Forms.ToolStripButton();
            this.tool5Button12 = new System.Windows.Forms.ToolStripButton();
            this.tool5Separator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tool5Button13 = new System.Windows.Forms.ToolStripButton();
            this.tool5Button14 = new System.Windows.Forms.ToolStripButton();
            this.tool5Button15 = new System.Windows.Forms.ToolStripButton();
            this.tool5Button16 = new System.Windows.Forms.ToolStripButton();
            this.tool5Button17 = new System.Windows.Forms.ToolStripButton();
            this.xGrid5 = new SourceGrid.DataGrid();
            this.controlPageOperating = new System.Windows.Forms.TabPage();
            this.xToolBar = new System.Windows.Forms.ToolStrip();
            this.tool6Button1 = new System.Windows.Forms.ToolStripButton();
            this.tool6Button2 = new System.Windows.Forms.ToolStripButton();
            this.tool6Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tool6Button3 = new System.Windows.Forms.ToolStripButton();
            this.tool6Button4 = new System.Windows.Forms.ToolStripButton();
            this.tool6DropDown1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tool6MenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool6MenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool6MenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool6Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tool6Button5 = new System.Windows.Forms.ToolStripButton();
            this.tool6Button6 = new System.Windows.Forms.ToolStripButton();
            this.tool6Separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tool6Button7 = new System.Windows.Forms.ToolStripButton();
            this.tool6Button8 = new System.Windows.Forms.ToolStripButton();
            this.tool6Label1 = new System.Windows.Forms.ToolStripLabel();
            this.tool6Button9 = new System.Windows.Forms.ToolStripButton();
            this.tool6Button10 = new System.Windows.Forms.ToolStripButton();
            this.tool6Button11 = new System.Windows.Forms.ToolStripButton();
            this.tool6ProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.splitContainerProcess = new System.Windows.Forms.SplitContainer();
            this.xGridProcessData = new SourceGrid.DataGrid();
            this.xGridUnit = new Controls.History();
            this.controlPage7 = new System.Windows.Forms.TabPage();
            this.xToolBar7 = new System.Windows.Forms.ToolStrip();
            this.tool7Button1 = new System.Windows.Forms.ToolStripButton();
            this.tool7Button2 = new System.Windows.Forms.ToolStripButton();
            this.tool7Button3 = new System.Windows.Forms.ToolStripButton();
            this.tool7Button4 = new System.Windows.Forms.ToolStripButton();
            this.tool7DropDown1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tool7MenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool7MenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool7MenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool7Button5 = new System.Windows.Forms.ToolStripButton();
            this.tool7Button6 = new System.Windows.Forms.ToolStripButton();
            this.tool7Button7 = new System.Windows.Forms.ToolStripButton();
            this.tool7Button8 = new System.Windows.Forms.ToolStripButton();
            this.tool7Button9 = new System.Windows.Forms.ToolStripButton();
            this.tool7Button10 = new System.Windows.Forms.ToolStripButton();
            this.xGrid7 = new SourceGrid.DataGrid();
            this.controlPanels.SuspendLayout();
            this.controlPage1.SuspendLayout();
            this.xToolBar1.SuspendLayout();
            this.controlPage2.SuspendLayout();
            this.xToolBar2.SuspendLayout();
            this.controlPage3.SuspendLayout();
            this.xToolBar3.SuspendLayout();
            this.controlPage4.SuspendLayout();
            this.xToolBar4.SuspendLayout();
            this.controlPage5.SuspendLayout();
            this.xToolBar5.SuspendLayout();
            this.controlPageOperating.SuspendLayout();
            this.xToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerProcess)).BeginInit();
            this.splitContainerProcess.Panel1.SuspendLayout();
            this.splitContainerProcess.Panel2.SuspendLayout();
            this.splitContainerProcess.SuspendLayout();
            this.controlPage7.SuspendLayout();
            this.xToolBar7.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlPanels
            // 
            this.controlPanels.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.controlPanels.Controls.Add(this.controlPage1);
            this.controlPanels.Controls.Add(this.controlPage2);
            this.controlPanels.Controls.Add(this.controlPage3);
            this.controlPanels.Controls.Add(this.controlPage4);
            this.controlPanels.Controls.Add(this.controlPage5);
            this.controlPanels.Controls.Add(this.controlPageOperating);
            this.controlPanels.Controls.Add(this.controlPage7);
            this.controlPanels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlPanels.Location = new System.Drawing.Point(0, 0);
            this.controlPanels.Margin = new System.Windows.Forms.Padding(0);
            this.controlPanels.Name = "controlPanels";
            this.controlPanels.Padding = new System.Drawing.Point(0, 0);
            this.controlPanels.SelectedIndex = 0;
            this.controlPanels.Size = new System.Drawing.Size(624, 441);
            this.controlPanels.TabIndex = 0;
            // 
            // controlPage1
            // 
            this.controlPage1.Controls.Add(this.xToolBar1);
            this.controlPage1.Controls.Add(this.xPropertyGrid1);
            this.controlPage1.Location = new System.Drawing.Point(4, 4);
            this.controlPage1.Margin = new System.Windows.Forms.Padding(0);
            this.controlPage1.Name = "controlPage1";
            this.controlPage1.Size = new System.Drawing.Size(616, 415);
            this.controlPage1.TabIndex = 0;
            this.controlPage1.Text = "General";
            this.controlPage1.ToolTipText = "The site's properties";
            this.controlPage1.UseVisualStyleBackColor = true;
            // 
            // xToolBar1
            // 
            this.xToolBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool1Button1,
            this.tool1Button2,
            this.tool1Button3,
            this.tool1Button4,
            this.tool1DropDown1,
            this.tool1Separator1,
            this.tool1Button5,
            this.tool1Button6,
            this.tool1Separator2,
            this.tool1Button7,
            this.tool1Button8,
            this.tool1Label1,
            this.tool1Button9,
            this.tool1Button10,
            this.tool1Button11});
            this.xToolBar1.Location = new System.Drawing.Point(0, 0);
            this.xToolBar1.Name = "xToolBar1";
            this.xToolBar1.Size = new System.Drawing.Size(616, 25);
            this.xToolBar1.TabIndex = 2;
            this.xToolBar1.Text = "Toolbar 1";
            // 
            // tool1Button1
            // 
            this.tool1Button1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1Button1.Image = global::Forms.Properties.Resources.ToolImage12;
            this.tool1Button1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1Button1.Name = "tool1Button1";
            this.tool1Button1.Size = new System.Drawing.Size(23, 22);
            this.tool1Button1.Text = "Open the system";
            this.tool1Button1.Click += new System.EventHandler(this.OpenSystem_Click);
            // 
            // tool1Button2
            // 
            this.tool1Button2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1Button2.Image = global::Forms.Properties.Resources.ToolImage05;
            this.tool1Button2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1Button2.Name = "tool1Button2";
            this.tool1Button2.Size = new System.Drawing.Size(23, 22);
            this.tool1Button2.Text = "Browse the system on RadioReference";
            this.tool1Button2.Click += new System.EventHandler(this.BrowseSystem_Click);
            // 
            // tool1Button3
            // 
            this.tool1Button3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1Button3.Image = global::Forms.Properties.Resources.ToolImage11;
            this.tool1Button3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1Button3.Name = "tool1Button3";
            this.tool1Button3.Size = new System.Drawing.Size(23, 22);
            this.tool1Button3.Text = "Import an XML file";
            this.tool1Button3.Click += new System.EventHandler(this.ImportXml_Click);
            // 
            // tool1Button4
            // 
            this.tool1Button4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1Button4.Image = global::Forms.Properties.Resources.ToolImage09;
            this.tool1Button4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1Button4.Name = "tool1Button4";
            this.tool1Button4.Size = new System.Drawing.Size(23, 22);
            this.tool1Button4.Text = "Merge a duplicate site";
            this.tool1Button4.Click += new System.EventHandler(this.MergeDuplicate_Click);
            // 
            // tool1DropDown1
            // 
            this.tool1DropDown1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1DropDown1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool1MenuItem1,
            this.tool1MenuItem2,
            this.tool1MenuItem3});
            this.tool1DropDown1.Image = global::Forms.Properties.Resources.ToolImage20;
            this.tool1DropDown1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1DropDown1.Name = "tool1DropDown1";
            this.tool1DropDown1.Size = new System.Drawing.Size(29, 22);
            this.tool1DropDown1.Text = "Export";
            // 
            // tool1MenuItem1
            // 
            this.tool1MenuItem1.Name = "tool1MenuItem1";
            this.tool1MenuItem1.Size = new System.Drawing.Size(100, 22);
            this.tool1MenuItem1.Text = "Export XML";
            this.tool1MenuItem1.Click += new System.EventHandler(this.ExportXml_Click);
            // 
            // tool1MenuItem2
            // 
            this.tool1MenuItem2.Enabled = false;
            this.tool1MenuItem2.Name = "tool1MenuItem2";
            this.tool1MenuItem2.Size = new System.Drawing.Size(100, 22);
            this.tool1MenuItem2.Text = "Export Excel";
            this.tool1MenuItem2.Click += new System.EventHandler(this.ExportExcel_Click);
            // 
            // tool1MenuItem3
            // 
            this.tool1MenuItem3.Name = "tool1MenuItem3";
            this.tool1MenuItem3.Size = new System.Drawing.Size(100, 22);
            this.tool1MenuItem3.Text = "Export PDF";
            this.tool1MenuItem3.Click += new System.EventHandler(this.ExportPdf_Click);
            // 
            // tool1Separator1
            // 
            this.tool1Separator1.Name = "tool1Separator1";
            this.tool1Separator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tool1Button5
            // 
            this.tool1Button5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1Button5.Image = global::Forms.Properties.Resources.ToolImage14;
            this.tool1Button5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1Button5.Name = "tool1Button5";
            this.tool1Button5.Size = new System.Drawing.Size(23, 22);
            this.tool1Button5.Text = "Open the prototype group";
            this.tool1Button5.Click += new System.EventHandler(this.OpenProtoGroup_Click);
            // 
            // tool1Button6
            // 
            this.tool1Button6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1Button6.Image = global::Forms.Properties.Resources.ToolImage21;
            this.tool1Button6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1Button6.Name = "tool1Button6";
            this.tool1Button6.Size = new System.Drawing.Size(23, 22);
            this.tool1Button6.Text = "Open the prototype user";
            this.tool1Button6.Click += new System.EventHandler(this.OpenProtoUser_Click);
            // 
            // tool1Separator2
            // 
            this.tool1Separator2.Name = "tool1Separator2";
            this.tool1Separator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tool1Button7
            // 
            this.tool1Button7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1Button7.Image = global::Forms.Properties.Resources.ToolImage17;
            this.tool1Button7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1Button7.Name = "tool1Button7";
            this.tool1Button7.Size = new System.Drawing.Size(23, 22);
            this.tool1Button7.Text = "Refresh";
            this.tool1Button7.Click += new System.EventHandler(this.RefreshSheets_Click);
            // 
            // tool1Button8
            // 
            this.tool1Button8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1Button8.Image = global::Forms.Properties.Resources.ToolImage02;
            this.tool1Button8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1Button8.Name = "tool1Button8";
            this.tool1Button8.Size = new System.Drawing.Size(23, 22);
            this.tool1Button8.Text = "Sort alphabetically or by category";
            this.tool1Button8.Click += new System.EventHandler(this.SortSheet_Click);
            // 
            // tool1Label1
            // 
            this.tool1Label1.Name = "tool1Label1";
            this.tool1Label1.Size = new System.Drawing.Size(28, 22);
            this.tool1Label1.Text = "Site";
            // 
            // tool1Button9
            // 
            this.tool1Button9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1Button9.Image = global::Forms.Properties.Resources.ToolImage16;
            this.tool1Button9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1Button9.Name = "tool1Button9";
            this.tool1Button9.Size = new System.Drawing.Size(23, 22);
            this.tool1Button9.Text = "Expand or collapse all";
            this.tool1Button9.Click += new System.EventHandler(this.ExpandCollapseAll_Click);
            // 
            // tool1Button10
            // 
            this.tool1Button10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1Button10.Image = global::Forms.Properties.Resources.ToolImage13;
            this.tool1Button10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1Button10.Name = "tool1Button10";
            this.tool1Button10.Size = new System.Drawing.Size(23, 22);
            this.tool1Button10.Text = "Delete the site";
            this.tool1Button10.Click += new System.EventHandler(this.DeleteSite_Click);
            // 
            // tool1Button11
            // 
            this.tool1Button11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool1Button11.Image = global::Forms.Properties.Resources.ToolImage10;
            this.tool1Button11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool1Button11.Name = "tool1Button11";
            this.tool1Button11.Size = new System.Drawing.Size(23, 22);
            this.tool1Button11.Text = "Close";
            this.tool1Button11.Click += new System.EventHandler(this.CloseWindow_Click);
            // 
            // xPropertyGrid1
            // 
            this.xPropertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xPropertyGrid1.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.xPropertyGrid1.LargeButtons = true;
            this.xPropertyGrid1.Location = new System.Drawing.Point(0, 28);
            this.xPropertyGrid1.Margin = new System.Windows.Forms.Padding(0);
            this.xPropertyGrid1.Name = "xPropertyGrid1";
            this.xPropertyGrid1.Size = new System.Drawing.Size(616, 390);
            this.xPropertyGrid1.TabIndex = 1;
            this.xPropertyGrid1.ToolbarVisible = false;
            // 
            // controlPage2
            // 
            this.controlPage2.Controls.Add(this.xPropertyGrid2);
            this.controlPage2.Controls.Add(this.xToolBar2);
            this.controlPage2.Location = new System.Drawing.Point(4, 4);
            this.controlPage2.Margin = new System.Windows.Forms.Padding(0);
            this.controlPage2.Name = "controlPage2";
            this.controlPage2.Size = new System.Drawing.Size(616, 415);
            this.controlPage2.TabIndex = 0;
            this.controlPage2.Text = "Fields";
            this.controlPage2.ToolTipText = "The site's custom fields";
            this.controlPage2.UseVisualStyleBackColor = true;
            // 
            // xToolBar2
            // 
            this.xToolBar2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool2Button1,
            this.tool2Button2,
            this.tool2Button3,
            this.tool2Button4,
            this.tool2DropDown1,
            this.tool2Separator1,
            this.tool2Button5,
            this.tool2Button6,
            this.tool2Separator2,
            this.tool2Button7,
            this.tool2Button8,
            this.tool2Label1,
            this.tool2Button9,
            this.tool2Button10,
            this.tool2Button11});
            this.xToolBar2.Location = new System.Drawing.Point(0, 0);
            this.xToolBar2.Name = "xToolBar2";
            this.xToolBar2.Size = new System.Drawing.Size(616, 25);
            this.xToolBar2.TabIndex = 2;
            this.xToolBar2.Text = "Toolbar 2";
            // 
            // tool2Button1
            // 
            this.tool2Button1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2Button1.Image = global::Forms.Properties.Resources.ToolImage12;
            this.tool2Button1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2Button1.Name = "tool2Button1";
            this.tool2Button1.Size = new System.Drawing.Size(23, 22);
            this.tool2Button1.Text = "Open the system";
            this.tool2Button1.Click += new System.EventHandler(this.OpenSystem_Click);
            // 
            // tool2Button2
            // 
            this.tool2Button2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2Button2.Image = global::Forms.Properties.Resources.ToolImage05;
            this.tool2Button2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2Button2.Name = "tool2Button2";
            this.tool2Button2.Size = new System.Drawing.Size(23, 22);
            this.tool2Button2.Text = "Browse the system on RadioReference";
            this.tool2Button2.Click += new System.EventHandler(this.BrowseSystem_Click);
            // 
            // tool2Button3
            // 
            this.tool2Button3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2Button3.Image = global::Forms.Properties.Resources.ToolImage11;
            this.tool2Button3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2Button3.Name = "tool2Button3";
            this.tool2Button3.Size = new System.Drawing.Size(23, 22);
            this.tool2Button3.Text = "Import an XML file";
            this.tool2Button3.Click += new System.EventHandler(this.ImportXml_Click);
            // 
            // tool2Button4
            // 
            this.tool2Button4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2Button4.Image = global::Forms.Properties.Resources.ToolImage09;
            this.tool2Button4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2Button4.Name = "tool2Button4";
            this.tool2Button4.Size = new System.Drawing.Size(23, 22);
            this.tool2Button4.Text = "Merge a duplicate site";
            this.tool2Button4.Click += new System.EventHandler(this.MergeDuplicate_Click);
            // 
            // tool2DropDown1
            // 
            this.tool2DropDown1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2DropDown1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool2MenuItem1,
            this.tool2MenuItem2,
            this.tool2MenuItem3});
            this.tool2DropDown1.Image = global::Forms.Properties.Resources.ToolImage20;
            this.tool2DropDown1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2DropDown1.Name = "tool2DropDown1";
            this.tool2DropDown1.Size = new System.Drawing.Size(29, 22);
            this.tool2DropDown1.Text = "Export";
            // 
            // tool2MenuItem1
            // 
            this.tool2MenuItem1.Name = "tool2MenuItem1";
            this.tool2MenuItem1.Size = new System.Drawing.Size(100, 22);
            this.tool2MenuItem1.Text = "Export XML";
            this.tool2MenuItem1.Click += new System.EventHandler(this.ExportXml_Click);
            // 
            // tool2MenuItem2
            // 
            this.tool2MenuItem2.Enabled = false;
            this.tool2MenuItem2.Name = "tool2MenuItem2";
            this.tool2MenuItem2.Size = new System.Drawing.Size(100, 22);
            this.tool2MenuItem2.Text = "Export Excel";
            this.tool2MenuItem2.Click += new System.EventHandler(this.ExportExcel_Click);
            // 
            // tool2MenuItem3
            // 
            this.tool2MenuItem3.Name = "tool2MenuItem3";
            this.tool2MenuItem3.Size = new System.Drawing.Size(100, 22);
            this.tool2MenuItem3.Text = "Export PDF";
            this.tool2MenuItem3.Click += new System.EventHandler(this.ExportPdf_Click);
            // 
            // tool2Separator1
            // 
            this.tool2Separator1.Name = "tool2Separator1";
            this.tool2Separator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tool2Button5
            // 
            this.tool2Button5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2Button5.Image = global::Forms.Properties.Resources.ToolImage14;
            this.tool2Button5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2Button5.Name = "tool2Button5";
            this.tool2Button5.Size = new System.Drawing.Size(23, 22);
            this.tool2Button5.Text = "Open the prototype group";
            this.tool2Button5.Click += new System.EventHandler(this.OpenProtoGroup_Click);
            // 
            // tool2Button6
            // 
            this.tool2Button6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2Button6.Image = global::Forms.Properties.Resources.ToolImage21;
            this.tool2Button6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2Button6.Name = "tool2Button6";
            this.tool2Button6.Size = new System.Drawing.Size(23, 22);
            this.tool2Button6.Text = "Open the prototype user";
            this.tool2Button6.Click += new System.EventHandler(this.OpenProtoUser_Click);
            // 
            // tool2Separator2
            // 
            this.tool2Separator2.Name = "tool2Separator2";
            this.tool2Separator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tool2Button7
            // 
            this.tool2Button7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2Button7.Image = global::Forms.Properties.Resources.ToolImage17;
            this.tool2Button7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2Button7.Name = "tool2Button7";
            this.tool2Button7.Size = new System.Drawing.Size(23, 22);
            this.tool2Button7.Text = "Refresh";
            this.tool2Button7.Click += new System.EventHandler(this.RefreshSheets_Click);
            // 
            // tool2Button8
            // 
            this.tool2Button8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2Button8.Image = global::Forms.Properties.Resources.ToolImage02;
            this.tool2Button8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2Button8.Name = "tool2Button8";
            this.tool2Button8.Size = new System.Drawing.Size(23, 22);
            this.tool2Button8.Text = "Sort alphabetically or by category";
            this.tool2Button8.Click += new System.EventHandler(this.SortSheet_Click);
            // 
            // tool2Label1
            // 
            this.tool2Label1.Name = "tool2Label1";
            this.tool2Label1.Size = new System.Drawing.Size(60, 22);
            this.tool2Label1.Text = "Fields";
            // 
            // tool2Button9
            // 
            this.tool2Button9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2Button9.Image = global::Forms.Properties.Resources.ToolImage16;
            this.tool2Button9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2Button9.Name = "tool2Button9";
            this.tool2Button9.Size = new System.Drawing.Size(23, 22);
            this.tool2Button9.Text = "Expand or collapse all";
            this.tool2Button9.Click += new System.EventHandler(this.ExpandCollapseAll_Click);
            // 
            // tool2Button10
            // 
            this.tool2Button10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2Button10.Image = global::Forms.Properties.Resources.ToolImage13;
            this.tool2Button10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2Button10.Name = "tool2Button10";
            this.tool2Button10.Size = new System.Drawing.Size(23, 22);
            this.tool2Button10.Text = "Delete the site";
            this.tool2Button10.Click += new System.EventHandler(this.DeleteSite_Click);
            // 
            // tool2Button11
            // 
            this.tool2Button11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool2Button11.Image = global::Forms.Properties.Resources.ToolImage10;
            this.tool2Button11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool2Button11.Name = "tool2Button11";
            this.tool2Button11.Size = new System.Drawing.Size(23, 22);
            this.tool2Button11.Text = "Close";
            this.tool2Button11.Click += new System.EventHandler(this.CloseWindow_Click);
            // 
            // xPropertyGrid2
            // 
            this.xPropertyGrid2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xPropertyGrid2.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.xPropertyGrid2.LargeButtons = true;
            this.xPropertyGrid2.Location = new System.Drawing.Point(0, 28);
            this.xPropertyGrid2.Margin = new System.Windows.Forms.Padding(0);
            this.xPropertyGrid2.Name = "xPropertyGrid2";
            this.xPropertyGrid2.Size = new System.Drawing.Size(616, 390);
            this.xPropertyGrid2.TabIndex = 1;
            this.xPropertyGrid2.ToolbarVisible = false;
            // 
            // controlPage3
            // 
            this.controlPage3.Controls.Add(this.xToolBar3);
            this.controlPage3.Controls.Add(this.xGrid3);
            this.controlPage3.Location = new System.Drawing.Point(4, 4);
            this.controlPage3.Margin = new System.Windows.Forms.Padding(0);
            this.controlPage3.Name = "controlPage3";
            this.controlPage3.Size = new System.Drawing.Size(616, 415);
            this.controlPage3.TabIndex = 1;
            this.controlPage3.Text = "Channels";
            this.controlPage3.ToolTipText = "The site's channels";
            this.controlPage3.UseVisualStyleBackColor = true;
            // 
            // xToolBar3
            // 
            this.xToolBar3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool3Button1,
            this.tool3Button2,
            this.tool3Separator1,
            this.tool3Button3,
            this.tool3Button4,
            this.tool3DropDown1,
            this.tool3Separator2,
            this.tool3Button5,
            this.tool3Button6,
            this.tool3Separator3,
            this.tool3Button7,
            this.tool3Button8,
            this.tool3Label1,
            this.tool3Button9,
            this.tool3Button10,
            this.tool3Button11,
            this.tool3Button12,
            this.tool3Button13,
            this.tool3Separator4,
            this.tool3Button14,
            this.tool3Button15,
            this.tool3Button16});
            this.xToolBar3.Location = new System.Drawing.Point(0, 0);
            this.xToolBar3.Name = "xToolBar3";
            this.xToolBar3.Padding = new System.Windows.Forms.Padding(0);
            this.xToolBar3.Size = new System.Drawing.Size(616, 25);
            this.xToolBar3.TabIndex = 6;
            this.xToolBar3.Text = "Toolbar 3";
            // 
            // tool3Button1
            // 
            this.tool3Button1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button1.Image = global::Forms.Properties.Resources.ToolImage12;
            this.tool3Button1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button1.Name = "tool3Button1";
            this.tool3Button1.Size = new System.Drawing.Size(23, 22);
            this.tool3Button1.Text = "Open the system";
            this.tool3Button1.Click += new System.EventHandler(this.OpenSystem_Click);
            // 
            // tool3Button2
            // 
            this.tool3Button2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button2.Image = global::Forms.Properties.Resources.ToolImage05;
            this.tool3Button2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button2.Name = "tool3Button2";
            this.tool3Button2.Size = new System.Drawing.Size(23, 22);
            this.tool3Button2.Text = "Open the selected channels";
            this.tool3Button2.Click += new System.EventHandler(this.OpenSelected_Click);
            // 
            // tool3Separator1
            // 
            this.tool3Separator1.Name = "tool3Separator1";
            this.tool3Separator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tool3Button3
            // 
            this.tool3Button3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button3.Image = global::Forms.Properties.Resources.ToolImage11;
            this.tool3Button3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button3.Name = "tool3Button3";
            this.tool3Button3.Size = new System.Drawing.Size(23, 22);
            this.tool3Button3.Text = "Import an XML file";
            this.tool3Button3.Click += new System.EventHandler(this.ImportXml_Click);
            // 
            // tool3Button4
            // 
            this.tool3Button4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button4.Image = global::Forms.Properties.Resources.ToolImage09;
            this.tool3Button4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button4.Name = "tool3Button4";
            this.tool3Button4.Size = new System.Drawing.Size(23, 22);
            this.tool3Button4.Text = "Merge a duplicate site";
            this.tool3Button4.Click += new System.EventHandler(this.MergeDuplicate_Click);
            // 
            // tool3DropDown1
            // 
            this.tool3DropDown1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3DropDown1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool3MenuItem1,
            this.tool3MenuItem2,
            this.tool3MenuItem3});
            this.tool3DropDown1.Image = global::Forms.Properties.Resources.ToolImage20;
            this.tool3DropDown1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3DropDown1.Name = "tool3DropDown1";
            this.tool3DropDown1.Size = new System.Drawing.Size(29, 22);
            this.tool3DropDown1.Text = "Export";
            // 
            // tool3MenuItem1
            // 
            this.tool3MenuItem1.Name = "tool3MenuItem1";
            this.tool3MenuItem1.Size = new System.Drawing.Size(100, 22);
            this.tool3MenuItem1.Text = "Export XML";
            this.tool3MenuItem1.Click += new System.EventHandler(this.ExportXml_Click);
            // 
            // tool3MenuItem2
            // 
            this.tool3MenuItem2.Enabled = false;
            this.tool3MenuItem2.Name = "tool3MenuItem2";
            this.tool3MenuItem2.Size = new System.Drawing.Size(100, 22);
            this.tool3MenuItem2.Text = "Export Excel";
            this.tool3MenuItem2.Click += new System.EventHandler(this.ExportExcel_Click);
            // 
            // tool3MenuItem3
            // 
            this.tool3MenuItem3.Name = "tool3MenuItem3";
            this.tool3MenuItem3.Size = new System.Drawing.Size(100, 22);
            this.tool3MenuItem3.Text = "Export PDF";
            this.tool3MenuItem3.Click += new System.EventHandler(this.ExportPdf_Click);
            // 
            // tool3Separator2
            // 
            this.tool3Separator2.Name = "tool3Separator2";
            this.tool3Separator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tool3Button5
            // 
            this.tool3Button5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button5.Image = global::Forms.Properties.Resources.ToolImage14;
            this.tool3Button5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button5.Name = "tool3Button5";
            this.tool3Button5.Size = new System.Drawing.Size(23, 22);
            this.tool3Button5.Text = "Open the prototype group";
            this.tool3Button5.Click += new System.EventHandler(this.OpenProtoGroup_Click);
            // 
            // tool3Button6
            // 
            this.tool3Button6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button6.Image = global::Forms.Properties.Resources.ToolImage21;
            this.tool3Button6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button6.Name = "tool3Button6";
            this.tool3Button6.Size = new System.Drawing.Size(23, 22);
            this.tool3Button6.Text = "Open the prototype user";
            this.tool3Button6.Click += new System.EventHandler(this.OpenProtoUser_Click);
            // 
            // tool3Separator3
            // 
            this.tool3Separator3.Name = "tool3Separator3";
            this.tool3Separator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tool3Button7
            // 
            this.tool3Button7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button7.Image = global::Forms.Properties.Resources.ToolImage17;
            this.tool3Button7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button7.Name = "tool3Button7";
            this.tool3Button7.Size = new System.Drawing.Size(23, 22);
            this.tool3Button7.Text = "Delete the selected channels";
            this.tool3Button7.Click += new System.EventHandler(this.DeleteSelected_Click);
            // 
            // tool3Button8
            // 
            this.tool3Button8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button8.Image = global::Forms.Properties.Resources.ToolImage02;
            this.tool3Button8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button8.Name = "tool3Button8";
            this.tool3Button8.Size = new System.Drawing.Size(23, 22);
            this.tool3Button8.Text = "Choose the columns";
            this.tool3Button8.Click += new System.EventHandler(this.ChooseColumns_Click);
            // 
            // tool3Label1
            // 
            this.tool3Label1.Name = "tool3Label1";
            this.tool3Label1.Size = new System.Drawing.Size(51, 22);
            this.tool3Label1.Text = "Channels";
            // 
            // tool3Button9
            // 
            this.tool3Button9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button9.Image = global::Forms.Properties.Resources.ToolImage15;
            this.tool3Button9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button9.Name = "tool3Button9";
            this.tool3Button9.Size = new System.Drawing.Size(23, 22);
            this.tool3Button9.Text = "Show or hide the channels";
            this.tool3Button9.Click += new System.EventHandler(this.ToggleChannels_Click);
            // 
            // tool3Button10
            // 
            this.tool3Button10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button10.Image = global::Forms.Properties.Resources.ToolImage01;
            this.tool3Button10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button10.Name = "tool3Button10";
            this.tool3Button10.Size = new System.Drawing.Size(23, 22);
            this.tool3Button10.Text = "New channel";
            this.tool3Button10.Click += new System.EventHandler(this.NewChannel_Click);
            // 
            // tool3Button11
            // 
            this.tool3Button11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button11.Image = global::Forms.Properties.Resources.ToolImage07;
            this.tool3Button11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button11.Name = "tool3Button11";
            this.tool3Button11.Size = new System.Drawing.Size(23, 22);
            this.tool3Button11.Text = "Copy the first selected channel's attributes to the others";
            this.tool3Button11.Click += new System.EventHandler(this.CopyChannelAttributes_Click);
            // 
            // tool3Button12
            // 
            this.tool3Button12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button12.Image = global::Forms.Properties.Resources.ToolImage22;
            this.tool3Button12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button12.Name = "tool3Button12";
            this.tool3Button12.Size = new System.Drawing.Size(23, 22);
            this.tool3Button12.Text = "Open the VFO that follows the selected channel";
            this.tool3Button12.Click += new System.EventHandler(this.OpenFollowingVFO_Click);
            // 
            // tool3Button13
            // 
            this.tool3Button13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button13.Image = global::Forms.Properties.Resources.ToolImage06;
            this.tool3Button13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button13.Name = "tool3Button13";
            this.tool3Button13.Size = new System.Drawing.Size(23, 22);
            this.tool3Button13.Text = "Reset the counters of the selected channels, or all";
            this.tool3Button13.Click += new System.EventHandler(this.ResetChannelCounters_Click);
            // 
            // tool3Separator4
            // 
            this.tool3Separator4.Name = "tool3Separator4";
            this.tool3Separator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tool3Button14
            // 
            this.tool3Button14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button14.Image = global::Forms.Properties.Resources.ToolImage13;
            this.tool3Button14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button14.Name = "tool3Button14";
            this.tool3Button14.Size = new System.Drawing.Size(23, 22);
            this.tool3Button14.Text = "Delete the site";
            this.tool3Button14.Click += new System.EventHandler(this.DeleteSite_Click);
            // 
            // tool3Button15
            // 
            this.tool3Button15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button15.Image = global::Forms.Properties.Resources.ToolImage10;
            this.tool3Button15.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button15.Name = "tool3Button15";
            this.tool3Button15.Size = new System.Drawing.Size(23, 22);
            this.tool3Button15.Text = "Close";
            this.tool3Button15.Click += new System.EventHandler(this.CloseWindow_Click);
            // 
            // tool3Button16
            // 
            this.tool3Button16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool3Button16.Image = global::Forms.Properties.Resources.ToolImage08;
            this.tool3Button16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool3Button16.Name = "tool3Button16";
            this.tool3Button16.Size = new System.Drawing.Size(23, 22);
            this.tool3Button16.Text = "Frequencies of the selected channels, or all, from the band plans";
            this.tool3Button16.Click += new System.EventHandler(this.FrequenciesFromBandplans_Click);
            // 
            // xGrid3
            // 
            this.xGrid3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xGrid3.Location = new System.Drawing.Point(0, 28);
            this.xGrid3.Margin = new System.Windows.Forms.Padding(0);
            this.xGrid3.Name = "xGrid3";
            this.xGrid3.ReadOnly = true;
            this.xGrid3.Size = new System.Drawing.Size(616, 387);
            this.xGrid3.TabIndex = 3;
            // 
            // controlPage4
            // 
            this.controlPage4.Controls.Add(this.xGrid4);
            this.controlPage4.Controls.Add(this.xToolBar4);
            this.controlPage4.Location = new System.Drawing.Point(4, 4);
            this.controlPage4.Margin = new System.Windows.Forms.Padding(0);
            this.controlPage4.Name = "controlPage4";
            this.controlPage4.Size = new System.Drawing.Size(616, 415);
            this.controlPage4.TabIndex = 2;
            this.controlPage4.Text = "Peers";
            this.controlPage4.ToolTipText = "The site's peers";
            this.controlPage4.UseVisualStyleBackColor = true;
            // 
            // xToolBar4
            // 
            this.xToolBar4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool4Button1,
            this.tool4Button2,
            this.tool4Separator1,
            this.tool4Button3,
            this.tool4Button4,
            this.tool4DropDown1,
            this.tool4Separator2,
            this.tool4Button5,
            this.tool4Button6,
            this.tool4Separator3,
            this.tool4Button7,
            this.tool4Button8,
            this.tool4Label1,
            this.tool4Button9,
            this.tool4Button10,
            this.tool4Button11,
            this.tool4Button12,
            this.tool4Button13});
            this.xToolBar4.Location = new System.Drawing.Point(0, 0);
            this.xToolBar4.Name = "xToolBar4";
            this.xToolBar4.Size = new System.Drawing.Size(616, 25);
            this.xToolBar4.TabIndex = 6;
            this.xToolBar4.Text = "Page 4 details";
            // 
            // tool4Button1
            // 
            this.tool4Button1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool4Button1.Image = global::Forms.Properties.Resources.ToolImage12;
            this.tool4Button1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool4Button1.Name = "tool4Button1";
            this.tool4Button1.Size = new System.Drawing.Size(23, 22);
            this.tool4Button1.Text = "Open the system";
            this.tool4Button1.Click += new System.EventHandler(this.OpenSystem_Click);
            // 
            // tool4Button2
            // 
            this.tool4Button2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool4Button2.Image = global::Forms.Properties.Resources.ToolImage05;
            this.tool4Button2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool4Button2.Name = "tool4Button2";
            this.tool4Button2.Size = new System.Drawing.Size(23, 22);
            this.tool4Button2.Text = "Open the sites of the selected peers";
            this.tool4Button2.Click += new System.EventHandler(this.OpenSelected_Click);
            // 
            // tool4Separator1
            // 
            this.tool4Separator1.Name = "tool4Separator1";
            this.tool4Separator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tool4Button3
            // 
            this.tool4Button3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool4Button3.Image = global::Forms.Properties.Resources.ToolImage11;
            this.tool4Button3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool4Button3.Name = "tool4Button3";
            this.tool4Button3.Size = new System.Drawing.Size(23, 22);
            this.tool4Button3.Text = "Import an XML file";
            this.tool4Button3.Click += new System.EventHandler(this.ImportXml_Click);
            // 
            // tool4Button4
            // 
            this.tool4Button4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool4Button4.Image = global::Forms.Properties.Resources.ToolImage09;
            this.tool4Button4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool4Button4.Name = "tool4Button4";
            this.tool4Button4.Size = new System.Drawing.Size(23, 22);
            this.tool4Button4.Text = "Merge a duplicate site";
            this.tool4Button4.Click += new System.EventHandler(this.MergeDuplicate_Click);
            // 
            // tool4DropDown1
            // 
            this.tool4DropDown1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool4DropDown1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool4MenuItem1,
            this.tool4MenuItem2,
            this.tool4MenuItem3});
            this.tool4DropDown1.Image = global::Forms.Properties.Resources.ToolImage20;
            this.tool4DropDown1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool4DropDown1.Name = "tool4DropDown1";
            this.tool4DropDown1.Size = new System.Drawing.Size(29, 22);
            this.tool4DropDown1.Text = "Export";
            // 
            // tool4MenuItem1
            // 
            this.tool4MenuItem1.Name = "tool4MenuItem1";
            this.tool4MenuItem1.Size = new System.Drawing.Size(100, 22);
            this.tool4MenuItem1.Text = "Export XML";
            this.tool4MenuItem1.Click += new System.EventHandler(this.ExportXml_Click);
            // 
            // tool4MenuItem2
            // 
            this.tool4MenuItem2.Enabled = false;
            this.tool4MenuItem2.Name = "tool4MenuItem2";
            this.tool4MenuItem2.Size = new System.Drawing.Size(100, 22);
            this.tool4MenuItem2.Text = "Export Excel";
            this.tool4MenuItem2.Click += new System.EventHandler(this.ExportExcel_Click);
            // 
            // tool4MenuItem3
            // 
            this.tool4MenuItem3.Name = "tool4MenuItem3";
            this.tool4MenuItem3.Size = new System.Drawing.Size(100, 22);
            this.tool4MenuItem3.Text = "Export PDF";
            this.tool4MenuItem3.Click += new System.EventHandler(this.ExportPdf_Click);
            // 
            // tool4Separator2
            // 
            this.tool4Separator2.Name = "tool4Separator2";
            this.tool4Separator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tool4Button5
            // 
            this.tool4Button5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool4Button5.Image = global::Forms.Properties.Resources.ToolImage14;
            this.tool4Button5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool4Button5.Name = "tool4Button5";
            this.tool4Button5.Size = new System.Drawing.Size(23, 22);
            this.tool4Button5.Text = "Open the prototype group";
            this.tool4Button5.Click += new System.EventHandler(this.OpenProtoGroup_Click);
            // 
            // tool4Button6
            // 
            this.tool4Button6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool4Button6.Image = global::Forms.Properties.Resources.ToolImage21;
            this.tool4Button6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool4Button6.Name = "tool4Button6";
            this.tool4Button6.Size = new System.Drawing.Size(23, 22);
            this.tool4Button6.Text = "Open the prototype user";
            this.tool4Button6.Click += new System.EventHandler(this.OpenProtoUser_Click);
            // 
            // tool4Separator3
            // 
            this.tool4Separator3.Name = "tool4Separator3";
            this.tool4Separator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tool4Button7
            // 
            this.tool4Button7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool4Button7.Image = global::Forms.Properties.Resources.ToolImage17;
            this.tool4Button7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool4Button7.Name = "tool4Button7";
            this.tool4Button7.Size = new System.Drawing.Size(23, 22);
            this.tool4Button7.Text = "Delete the selected peers";
            this.tool4Button7.Click += new System.EventHandler(this.DeleteSelected_Click);
            // 
            // tool4Button8
            // 
            this.tool4Button8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool4Button8.Image = global::Forms.Properties.Resources.ToolImage02;
            this.tool4Button8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool4Button8.Name = "tool4Button8";
            this.tool4Button8.Size = new System.Drawing.Size(23, 22);
            this.tool4Button8.Text = "Choose the columns";
            this.tool4Button8.Click += new System.EventHandler(this.ChooseColumns_Click);
            // 
            // tool4Label1
            // 
            this.tool4Label1.Name = "tool4Label1";
            this.tool4Label1.Size = new System.Drawing.Size(30, 22);
            this.tool4Label1.Text = "Peers";
            // 
            // tool4Button9
            // 
            this.tool4Button9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool4Button9.Image = global::Forms.Properties.Resources.ToolImage13;
            this.tool4Button9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool4Button9.Name = "tool4Button9";
            this.tool4Button9.Size = new System.Drawing.Size(23, 22);
            this.tool4Button9.Text = "Delete the site";
            this.tool4Button9.Click += new System.EventHandler(this.DeleteSite_Click);
            // 
            // tool4Button10
            // 
            this.tool4Button10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool4Button10.Image = global::Forms.Properties.Resources.ToolImage10;
            this.tool4Button10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool4Button10.Name = "tool4Button10";
            this.tool4Button10.Size = new System.Drawing.Size(23, 22);
            this.tool4Button10.Text = "Close";
            this.tool4Button10.Click += new System.EventHandler(this.CloseWindow_Click);
            // 
            // tool4Button11
            // 
            this.tool4Button11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool4Button11.Image = global::Forms.Properties.Resources.ToolImage18;
            this.tool4Button11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool4Button11.Name = "tool4Button11";
            this.tool4Button11.Size = new System.Drawing.Size(23, 22);
            this.tool4Button11.Text = "Move the selected peer to another site";
            this.tool4Button11.Click += new System.EventHandler(this.MovePeer_Click);
            // 
            // tool4Button12
            // 
            this.tool4Button12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool4Button12.Image = global::Forms.Properties.Resources.ToolImage07;
            this.tool4Button12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool4Button12.Name = "tool4Button12";
            this.tool4Button12.Size = new System.Drawing.Size(23, 22);
            this.tool4Button12.Text = "Delete all peers";
            this.tool4Button12.Click += new System.EventHandler(this.DeleteAllPeers_Click);
            // 
            // tool4Button13
            // 
            this.tool4Button13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool4Button13.Image = global::Forms.Properties.Resources.ToolImage19;
            this.tool4Button13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool4Button13.Name = "tool4Button13";
            this.tool4Button13.Size = new System.Drawing.Size(23, 22);
            this.tool4Button13.Text = "Refresh";
            this.tool4Button13.Click += new System.EventHandler(this.RebuildList_Click);
            // 
            // xGrid4
            // 
            this.xGrid4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xGrid4.Location = new System.Drawing.Point(0, 28);
            this.xGrid4.Margin = new System.Windows.Forms.Padding(0);
            this.xGrid4.Name = "xGrid4";
            this.xGrid4.ReadOnly = true;
            this.xGrid4.Size = new System.Drawing.Size(616, 387);
            this.xGrid4.TabIndex = 4;
            // 
            // controlPage5
            // 
            this.controlPage5.Controls.Add(this.xGrid5);
            this.controlPage5.Controls.Add(this.xToolBar5);
            this.controlPage5.Location = new System.Drawing.Point(4, 4);
            this.controlPage5.Margin = new System.Windows.Forms.Padding(0);
            this.controlPage5.Name = "controlPage5";
            this.controlPage5.Size = new System.Drawing.Size(616, 415);
            this.controlPage5.TabIndex = 3;
            this.controlPage5.Text = "Bands";
            this.controlPage5.ToolTipText = "The site's band plans";
            this.controlPage5.UseVisualStyleBackColor = true;
            // 
            // xToolBar5
            // 
            this.xToolBar5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool5Button1,
            this.tool5Button2,
            this.tool5Separator1,
            this.tool5Button3,
            this.tool5Button4,
            this.tool5DropDown1,
            this.tool5Separator2,
            this.tool5Button5,
            this.tool5Button6,
            this.tool5Separator3,
            this.tool5Button7,
            this.tool5Button8,
            this.tool5Label1,
            this.tool5Button9,
            this.tool5Button10,
            this.tool5Button11,
            this.tool5Button12,
            this.tool5Separator4,
            this.tool5Button13,
            this.tool5Button14,
            this.tool5Button15,
            this.tool5Button16,
            this.tool5Button17});
            this.xToolBar5.Location = new System.Drawing.Point(0, 0);
            this.xToolBar5.Name = "xToolBar5";
            this.xToolBar5.Size = new System.Drawing.Size(616, 25);
            this.xToolBar5.TabIndex = 6;
            this.xToolBar5.Text = "Toolbar 5";
            // 
            // tool5Button1
            // 
            this.tool5Button1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button1.Image = global::Forms.Properties.Resources.ToolImage12;
            this.tool5Button1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button1.Name = "tool5Button1";
            this.tool5Button1.Size = new System.Drawing.Size(23, 22);
            this.tool5Button1.Text = "Open the system";
            this.tool5Button1.Click += new System.EventHandler(this.OpenSystem_Click);
            // 
            // tool5Button2
            // 
            this.tool5Button2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button2.Image = global::Forms.Properties.Resources.ToolImage05;
            this.tool5Button2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button2.Name = "tool5Button2";
            this.tool5Button2.Size = new System.Drawing.Size(23, 22);
            this.tool5Button2.Text = "Open the channels of the selected band plans";
            this.tool5Button2.Click += new System.EventHandler(this.OpenSelected_Click);
            // 
            // tool5Separator1
            // 
            this.tool5Separator1.Name = "tool5Separator1";
            this.tool5Separator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tool5Button3
            // 
            this.tool5Button3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button3.Image = global::Forms.Properties.Resources.ToolImage11;
            this.tool5Button3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button3.Name = "tool5Button3";
            this.tool5Button3.Size = new System.Drawing.Size(23, 22);
            this.tool5Button3.Text = "Import an XML file";
            this.tool5Button3.Click += new System.EventHandler(this.ImportXml_Click);
            // 
            // tool5Button4
            // 
            this.tool5Button4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button4.Image = global::Forms.Properties.Resources.ToolImage09;
            this.tool5Button4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button4.Name = "tool5Button4";
            this.tool5Button4.Size = new System.Drawing.Size(23, 22);
            this.tool5Button4.Text = "Merge a duplicate site";
            this.tool5Button4.Click += new System.EventHandler(this.MergeDuplicate_Click);
            // 
            // tool5DropDown1
            // 
            this.tool5DropDown1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5DropDown1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool5MenuItem1,
            this.tool5MenuItem2,
            this.tool5MenuItem3});
            this.tool5DropDown1.Image = global::Forms.Properties.Resources.ToolImage20;
            this.tool5DropDown1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5DropDown1.Name = "tool5DropDown1";
            this.tool5DropDown1.Size = new System.Drawing.Size(29, 22);
            this.tool5DropDown1.Text = "Export";
            // 
            // tool5MenuItem1
            // 
            this.tool5MenuItem1.Name = "tool5MenuItem1";
            this.tool5MenuItem1.Size = new System.Drawing.Size(100, 22);
            this.tool5MenuItem1.Text = "Export XML";
            this.tool5MenuItem1.Click += new System.EventHandler(this.ExportXml_Click);
            // 
            // tool5MenuItem2
            // 
            this.tool5MenuItem2.Enabled = false;
            this.tool5MenuItem2.Name = "tool5MenuItem2";
            this.tool5MenuItem2.Size = new System.Drawing.Size(100, 22);
            this.tool5MenuItem2.Text = "Export Excel";
            this.tool5MenuItem2.Click += new System.EventHandler(this.ExportExcel_Click);
            // 
            // tool5MenuItem3
            // 
            this.tool5MenuItem3.Name = "tool5MenuItem3";
            this.tool5MenuItem3.Size = new System.Drawing.Size(100, 22);
            this.tool5MenuItem3.Text = "Export PDF";
            this.tool5MenuItem3.Click += new System.EventHandler(this.ExportPdf_Click);
            // 
            // tool5Separator2
            // 
            this.tool5Separator2.Name = "tool5Separator2";
            this.tool5Separator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tool5Button5
            // 
            this.tool5Button5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button5.Image = global::Forms.Properties.Resources.ToolImage14;
            this.tool5Button5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button5.Name = "tool5Button5";
            this.tool5Button5.Size = new System.Drawing.Size(23, 22);
            this.tool5Button5.Text = "Open the prototype group";
            this.tool5Button5.Click += new System.EventHandler(this.OpenProtoGroup_Click);
            // 
            // tool5Button6
            // 
            this.tool5Button6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button6.Image = global::Forms.Properties.Resources.ToolImage21;
            this.tool5Button6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button6.Name = "tool5Button6";
            this.tool5Button6.Size = new System.Drawing.Size(23, 22);
            this.tool5Button6.Text = "Open the prototype user";
            this.tool5Button6.Click += new System.EventHandler(this.OpenProtoUser_Click);
            // 
            // tool5Separator3
            // 
            this.tool5Separator3.Name = "tool5Separator3";
            this.tool5Separator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tool5Button7
            // 
            this.tool5Button7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button7.Image = global::Forms.Properties.Resources.ToolImage17;
            this.tool5Button7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button7.Name = "tool5Button7";
            this.tool5Button7.Size = new System.Drawing.Size(23, 22);
            this.tool5Button7.Text = "Delete the selected band plans";
            this.tool5Button7.Click += new System.EventHandler(this.DeleteSelected_Click);
            // 
            // tool5Button8
            // 
            this.tool5Button8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button8.Image = global::Forms.Properties.Resources.ToolImage02;
            this.tool5Button8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button8.Name = "tool5Button8";
            this.tool5Button8.Size = new System.Drawing.Size(23, 22);
            this.tool5Button8.Text = "Choose the columns";
            this.tool5Button8.Click += new System.EventHandler(this.ChooseColumns_Click);
            // 
            // tool5Label1
            // 
            this.tool5Label1.Name = "tool5Label1";
            this.tool5Label1.Size = new System.Drawing.Size(34, 22);
            this.tool5Label1.Text = "Bands";
            // 
            // tool5Button9
            // 
            this.tool5Button9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button9.Image = global::Forms.Properties.Resources.ToolImage15;
            this.tool5Button9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button9.Name = "tool5Button9";
            this.tool5Button9.Size = new System.Drawing.Size(23, 22);
            this.tool5Button9.Text = "Show or hide the band plans";
            this.tool5Button9.Click += new System.EventHandler(this.ToggleBandplans_Click);
            // 
            // tool5Button10
            // 
            this.tool5Button10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button10.Image = global::Forms.Properties.Resources.ToolImage01;
            this.tool5Button10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button10.Name = "tool5Button10";
            this.tool5Button10.Size = new System.Drawing.Size(23, 22);
            this.tool5Button10.Text = "New band plan";
            this.tool5Button10.Click += new System.EventHandler(this.NewBandplan_Click);
            // 
            // tool5Button11
            // 
            this.tool5Button11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button11.Image = global::Forms.Properties.Resources.ToolImage07;
            this.tool5Button11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button11.Name = "tool5Button11";
            this.tool5Button11.Size = new System.Drawing.Size(23, 22);
            this.tool5Button11.Text = "Copy the selected band plans to the other sites";
            this.tool5Button11.Click += new System.EventHandler(this.CopyBandplansToSites_Click);
            // 
            // tool5Button12
            // 
            this.tool5Button12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button12.Image = global::Forms.Properties.Resources.ToolImage06;
            this.tool5Button12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button12.Name = "tool5Button12";
            this.tool5Button12.Size = new System.Drawing.Size(23, 22);
            this.tool5Button12.Text = "Band plan wizard";
            this.tool5Button12.Click += new System.EventHandler(this.BandplanWizard_Click);
            // 
            // tool5Separator4
            // 
            this.tool5Separator4.Name = "tool5Separator4";
            this.tool5Separator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tool5Button13
            // 
            this.tool5Button13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button13.Image = global::Forms.Properties.Resources.ToolImage04;
            this.tool5Button13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button13.Name = "tool5Button13";
            this.tool5Button13.Size = new System.Drawing.Size(23, 22);
            this.tool5Button13.Text = "Copy the band plans of the duplicate sites";
            this.tool5Button13.Click += new System.EventHandler(this.CopyDuplicateBandplans_Click);
            // 
            // tool5Button14
            // 
            this.tool5Button14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button14.Image = global::Forms.Properties.Resources.ToolImage08;
            this.tool5Button14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button14.Name = "tool5Button14";
            this.tool5Button14.Size = new System.Drawing.Size(23, 22);
            this.tool5Button14.Text = "Frequencies of the unconfirmed channels from the band plans";
            this.tool5Button14.Click += new System.EventHandler(this.UnconfirmedFrequencies_Click);
            // 
            // tool5Button15
            // 
            this.tool5Button15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button15.Image = global::Forms.Properties.Resources.ToolImage03;
            this.tool5Button15.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button15.Name = "tool5Button15";
            this.tool5Button15.Size = new System.Drawing.Size(23, 22);
            this.tool5Button15.Text = "Delete all band plans";
            this.tool5Button15.Click += new System.EventHandler(this.DeleteAllBandplans_Click);
            // 
            // tool5Button16
            // 
            this.tool5Button16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button16.Image = global::Forms.Properties.Resources.ToolImage13;
            this.tool5Button16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button16.Name = "tool5Button16";
            this.tool5Button16.Size = new System.Drawing.Size(23, 22);
            this.tool5Button16.Text = "Delete the site";
            this.tool5Button16.Click += new System.EventHandler(this.DeleteSite_Click);
            // 
            // tool5Button17
            // 
            this.tool5Button17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool5Button17.Image = global::Forms.Properties.Resources.ToolImage10;
            this.tool5Button17.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool5Button17.Name = "tool5Button17";
            this.tool5Button17.Size = new System.Drawing.Size(23, 22);
            this.tool5Button17.Text = "Close";
            this.tool5Button17.Click += new System.EventHandler(this.CloseWindow_Click);
            // 
            // xGrid5
            // 
            this.xGrid5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xGrid5.Location = new System.Drawing.Point(0, 28);
            this.xGrid5.Margin = new System.Windows.Forms.Padding(0);
            this.xGrid5.Name = "xGrid5";
            this.xGrid5.ReadOnly = true;
            this.xGrid5.Size = new System.Drawing.Size(616, 387);
            this.xGrid5.TabIndex = 4;
            // 
            // controlPageOperating
            // 
            this.controlPageOperating.Controls.Add(this.splitContainerProcess);
            this.controlPageOperating.Controls.Add(this.xToolBar);
            this.controlPageOperating.Location = new System.Drawing.Point(4, 4);
            this.controlPageOperating.Margin = new System.Windows.Forms.Padding(0);
            this.controlPageOperating.Name = "controlPageOperating";
            this.controlPageOperating.Size = new System.Drawing.Size(616, 415);
            this.controlPageOperating.TabIndex = 4;
            this.controlPageOperating.Text = "History";
            this.controlPageOperating.ToolTipText = "The site's calls and history";
            this.controlPageOperating.UseVisualStyleBackColor = true;
            // 
            // xToolBar
            // 
            this.xToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool6Button1,
            this.tool6Button2,
            this.tool6Separator1,
            this.tool6Button3,
            this.tool6Button4,
            this.tool6DropDown1,
            this.tool6Separator2,
            this.tool6Button5,
            this.tool6Button6,
            this.tool6Separator3,
            this.tool6Button7,
            this.tool6Button8,
            this.tool6Label1,
            this.tool6Button9,
            this.tool6Button10,
            this.tool6Button11,
            this.tool6ProgressBar1});
            this.xToolBar.Location = new System.Drawing.Point(0, 0);
            this.xToolBar.Name = "xToolBar";
            this.xToolBar.Size = new System.Drawing.Size(616, 25);
            this.xToolBar.TabIndex = 6;
            this.xToolBar.Text = "工艺生产";
            // 
            // tool6Button1
            // 
            this.tool6Button1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool6Button1.Image = global::Forms.Properties.Resources.ToolImage12;
            this.tool6Button1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool6Button1.Name = "tool6Button1";
            this.tool6Button1.Size = new System.Drawing.Size(23, 22);
            this.tool6Button1.Text = "Open the system";
            this.tool6Button1.Click += new System.EventHandler(this.OpenSystem_Click);
            // 
            // tool6Button2
            // 
            this.tool6Button2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool6Button2.Image = global::Forms.Properties.Resources.ToolImage05;
            this.tool6Button2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool6Button2.Name = "tool6Button2";
            this.tool6Button2.Size = new System.Drawing.Size(23, 22);
            this.tool6Button2.Text = "Open the channels of the selected calls";
            this.tool6Button2.Click += new System.EventHandler(this.OpenSelected_Click);
            // 
            // tool6Separator1
            // 
            this.tool6Separator1.Name = "tool6Separator1";
            this.tool6Separator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tool6Button3
            // 
            this.tool6Button3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool6Button3.Image = global::Forms.Properties.Resources.ToolImage11;
            this.tool6Button3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool6Button3.Name = "tool6Button3";
            this.tool6Button3.Size = new System.Drawing.Size(23, 22);
            this.tool6Button3.Text = "Import an XML file";
            this.tool6Button3.Click += new System.EventHandler(this.ImportXml_Click);
            // 
            // tool6Button4
            // 
            this.tool6Button4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool6Button4.Image = global::Forms.Properties.Resources.ToolImage09;
            this.tool6Button4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool6Button4.Name = "tool6Button4";
            this.tool6Button4.Size = new System.Drawing.Size(23, 22);
            this.tool6Button4.Text = "Merge a duplicate site";
            this.tool6Button4.Click += new System.EventHandler(this.MergeDuplicate_Click);
            // 
            // tool6DropDown1
            // 
            this.tool6DropDown1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool6DropDown1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool6MenuItem1,
            this.tool6MenuItem2,
            this.tool6MenuItem3});
            this.tool6DropDown1.Image = global::Forms.Properties.Resources.ToolImage20;
            this.tool6DropDown1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool6DropDown1.Name = "tool6DropDown1";
            this.tool6DropDown1.Size = new System.Drawing.Size(29, 22);
            this.tool6DropDown1.Text = "Export";
            // 
            // tool6MenuItem1
            // 
            this.tool6MenuItem1.Name = "tool6MenuItem1";
            this.tool6MenuItem1.Size = new System.Drawing.Size(100, 22);
            this.tool6MenuItem1.Text = "Export XML";
            this.tool6MenuItem1.Click += new System.EventHandler(this.ExportXml_Click);
            // 
            // tool6MenuItem2
            // 
            this.tool6MenuItem2.Enabled = false;
            this.tool6MenuItem2.Name = "tool6MenuItem2";
            this.tool6MenuItem2.Size = new System.Drawing.Size(100, 22);
            this.tool6MenuItem2.Text = "Export Excel";
            this.tool6MenuItem2.Click += new System.EventHandler(this.ExportExcel_Click);
            // 
            // tool6MenuItem3
            // 
            this.tool6MenuItem3.Name = "tool6MenuItem3";
            this.tool6MenuItem3.Size = new System.Drawing.Size(100, 22);
            this.tool6MenuItem3.Text = "Export PDF";
            this.tool6MenuItem3.Click += new System.EventHandler(this.ExportPdf_Click);
            // 
            // tool6Separator2
            // 
            this.tool6Separator2.Name = "tool6Separator2";
            this.tool6Separator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tool6Button5
            // 
            this.tool6Button5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool6Button5.Image = global::Forms.Properties.Resources.ToolImage14;
            this.tool6Button5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool6Button5.Name = "tool6Button5";
            this.tool6Button5.Size = new System.Drawing.Size(23, 22);
            this.tool6Button5.Text = "Open the prototype group";
            this.tool6Button5.Click += new System.EventHandler(this.OpenProtoGroup_Click);
            // 
            // tool6Button6
            // 
            this.tool6Button6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool6Button6.Image = global::Forms.Properties.Resources.ToolImage21;
            this.tool6Button6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool6Button6.Name = "tool6Button6";
            this.tool6Button6.Size = new System.Drawing.Size(23, 22);
            this.tool6Button6.Text = "Open the prototype user";
            this.tool6Button6.Click += new System.EventHandler(this.OpenProtoUser_Click);
            // 
            // tool6Separator3
            // 
            this.tool6Separator3.Name = "tool6Separator3";
            this.tool6Separator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tool6Button7
            // 
            this.tool6Button7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool6Button7.Image = global::Forms.Properties.Resources.ToolImage17;
            this.tool6Button7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool6Button7.Name = "tool6Button7";
            this.tool6Button7.Size = new System.Drawing.Size(23, 22);
            this.tool6Button7.Text = "Open the talkers of the selected calls";
            this.tool6Button7.Click += new System.EventHandler(this.DeleteSelected_Click);
            // 
            // tool6Button8
            // 
            this.tool6Button8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool6Button8.Image = global::Forms.Properties.Resources.ToolImage02;
            this.tool6Button8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool6Button8.Name = "tool6Button8";
            this.tool6Button8.Size = new System.Drawing.Size(23, 22);
            this.tool6Button8.Text = "Choose the columns";
            this.tool6Button8.Click += new System.EventHandler(this.ChooseColumns_Click);
            // 
            // tool6Label1
            // 
            this.tool6Label1.Name = "tool6Label1";
            this.tool6Label1.Size = new System.Drawing.Size(32, 22);
            this.tool6Label1.Text = "Calls";
            // 
            // tool6Button9
            // 
            this.tool6Button9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool6Button9.Image = global::Forms.Properties.Resources.ToolImage13;
            this.tool6Button9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool6Button9.Name = "tool6Button9";
            this.tool6Button9.Size = new System.Drawing.Size(23, 22);
            this.tool6Button9.Text = "Delete the site";
            this.tool6Button9.Click += new System.EventHandler(this.DeleteSite_Click);
            // 
            // tool6Button10
            // 
            this.tool6Button10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool6Button10.Image = global::Forms.Properties.Resources.ToolImage10;
            this.tool6Button10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool6Button10.Name = "tool6Button10";
            this.tool6Button10.Size = new System.Drawing.Size(23, 22);
            this.tool6Button10.Text = "Close";
            this.tool6Button10.Click += new System.EventHandler(this.CloseWindow_Click);
            // 
            // tool6Button11
            // 
            this.tool6Button11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool6Button11.Image = global::Forms.Properties.Resources.ToolImage19;
            this.tool6Button11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool6Button11.Name = "tool6Button11";
            this.tool6Button11.Size = new System.Drawing.Size(23, 22);
            this.tool6Button11.Text = "Refresh the history";
            this.tool6Button11.Click += new System.EventHandler(this.RebuildList_Click);
            // 
            // tool6ProgressBar1
            // 
            this.tool6ProgressBar1.MarqueeAnimationSpeed = 0;
            this.tool6ProgressBar1.Name = "tool6ProgressBar1";
            this.tool6ProgressBar1.Size = new System.Drawing.Size(100, 22);
            // 
            // splitContainerProcess
            // 
            this.splitContainerProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerProcess.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerProcess.Location = new System.Drawing.Point(0, 28);
            this.splitContainerProcess.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerProcess.Name = "splitContainerProcess";
            this.splitContainerProcess.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerProcess.Panel1
            // 
            this.splitContainerProcess.Panel1.Controls.Add(this.xGridProcessData);
            // 
            // splitContainerProcess.Panel2
            // 
            this.splitContainerProcess.Panel2.Controls.Add(this.xGridUnit);
            this.splitContainerProcess.Size = new System.Drawing.Size(616, 390);
            this.splitContainerProcess.SplitterDistance = 193;
            this.splitContainerProcess.TabIndex = 5;
            // 
            // xGridProcessData
            // 
            this.xGridProcessData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xGridProcessData.Location = new System.Drawing.Point(0, 0);
            this.xGridProcessData.Name = "xGridProcessData";
            this.xGridProcessData.ReadOnly = true;
            this.xGridProcessData.Size = new System.Drawing.Size(616, 193);
            this.xGridProcessData.TabIndex = 4;
            // 
            // xGridUnit
            // 
            this.xGridUnit.Container = null;
            this.xGridUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xGridUnit.Location = new System.Drawing.Point(0, 0);
            this.xGridUnit.Margin = new System.Windows.Forms.Padding(0);
            this.xGridUnit.Name = "xGridUnit";
            this.xGridUnit.Size = new System.Drawing.Size(616, 193);
            this.xGridUnit.TabIndex = 1;
            // 
            // controlPage7
            // 
            this.controlPage7.Controls.Add(this.xGrid7);
            this.controlPage7.Controls.Add(this.xToolBar7);
            this.controlPage7.Location = new System.Drawing.Point(4, 4);
            this.controlPage7.Margin = new System.Windows.Forms.Padding(0);
            this.controlPage7.Name = "controlPage7";
            this.controlPage7.Size = new System.Drawing.Size(616, 415);
            this.controlPage7.TabIndex = 1;
            this.controlPage7.Text = "Patches";
            this.controlPage7.ToolTipText = "The system's patches";
            this.controlPage7.UseVisualStyleBackColor = true;
            // 
            // xToolBar7
            // 
            this.xToolBar7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool7Button1,
            this.tool7Button2,
            this.tool7Button3,
            this.tool7Button4,
            this.tool7DropDown1,
            this.tool7Button5,
            this.tool7Button6,
            this.tool7Button7,
            this.tool7Button8,
            this.tool7Button9,
            this.tool7Button10});
            this.xToolBar7.Location = new System.Drawing.Point(0, 0);
            this.xToolBar7.Name = "xToolBar7";
            this.xToolBar7.Size = new System.Drawing.Size(616, 25);
            this.xToolBar7.TabIndex = 6;
            this.xToolBar7.Text = "Toolbar 7";
            // 
            // tool7Button1
            // 
            this.tool7Button1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool7Button1.Image = global::Forms.Properties.Resources.ToolImage12;
            this.tool7Button1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool7Button1.Name = "tool7Button1";
            this.tool7Button1.Size = new System.Drawing.Size(23, 22);
            this.tool7Button1.Text = "Open the system";
            this.tool7Button1.Click += new System.EventHandler(this.OpenSystem_Click);
            // 
            // tool7Button2
            // 
            this.tool7Button2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool7Button2.Image = global::Forms.Properties.Resources.ToolImage05;
            this.tool7Button2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool7Button2.Name = "tool7Button2";
            this.tool7Button2.Size = new System.Drawing.Size(23, 22);
            this.tool7Button2.Text = "Open the groups of the selected patches";
            this.tool7Button2.Click += new System.EventHandler(this.OpenSelected_Click);
            // 
            // tool7Button3
            // 
            this.tool7Button3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool7Button3.Image = global::Forms.Properties.Resources.ToolImage11;
            this.tool7Button3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool7Button3.Name = "tool7Button3";
            this.tool7Button3.Size = new System.Drawing.Size(23, 22);
            this.tool7Button3.Text = "Import an XML file";
            this.tool7Button3.Click += new System.EventHandler(this.ImportXml_Click);
            // 
            // tool7Button4
            // 
            this.tool7Button4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool7Button4.Image = global::Forms.Properties.Resources.ToolImage09;
            this.tool7Button4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool7Button4.Name = "tool7Button4";
            this.tool7Button4.Size = new System.Drawing.Size(23, 22);
            this.tool7Button4.Text = "Merge a duplicate site";
            this.tool7Button4.Click += new System.EventHandler(this.MergeDuplicate_Click);
            // 
            // tool7DropDown1
            // 
            this.tool7DropDown1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool7DropDown1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool7MenuItem1,
            this.tool7MenuItem2,
            this.tool7MenuItem3});
            this.tool7DropDown1.Image = global::Forms.Properties.Resources.ToolImage20;
            this.tool7DropDown1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool7DropDown1.Name = "tool7DropDown1";
            this.tool7DropDown1.Size = new System.Drawing.Size(29, 22);
            this.tool7DropDown1.Text = "Export";
            // 
            // tool7MenuItem1
            // 
            this.tool7MenuItem1.Name = "tool7MenuItem1";
            this.tool7MenuItem1.Size = new System.Drawing.Size(100, 22);
            this.tool7MenuItem1.Text = "Export XML";
            this.tool7MenuItem1.Click += new System.EventHandler(this.ExportXml_Click);
            // 
            // tool7MenuItem2
            // 
            this.tool7MenuItem2.Enabled = false;
            this.tool7MenuItem2.Name = "tool7MenuItem2";
            this.tool7MenuItem2.Size = new System.Drawing.Size(100, 22);
            this.tool7MenuItem2.Text = "Export Excel";
            this.tool7MenuItem2.Click += new System.EventHandler(this.ExportExcel_Click);
            // 
            // tool7MenuItem3
            // 
            this.tool7MenuItem3.Name = "tool7MenuItem3";
            this.tool7MenuItem3.Size = new System.Drawing.Size(100, 22);
            this.tool7MenuItem3.Text = "Export PDF";
            this.tool7MenuItem3.Click += new System.EventHandler(this.ExportPdf_Click);
            // 
            // tool7Button5
            // 
            this.tool7Button5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool7Button5.Image = global::Forms.Properties.Resources.ToolImage14;
            this.tool7Button5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool7Button5.Name = "tool7Button5";
            this.tool7Button5.Size = new System.Drawing.Size(23, 22);
            this.tool7Button5.Text = "Open the prototype group";
            this.tool7Button5.Click += new System.EventHandler(this.OpenProtoGroup_Click);
            // 
            // tool7Button6
            // 
            this.tool7Button6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool7Button6.Image = global::Forms.Properties.Resources.ToolImage21;
            this.tool7Button6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool7Button6.Name = "tool7Button6";
            this.tool7Button6.Size = new System.Drawing.Size(23, 22);
            this.tool7Button6.Text = "Open the prototype user";
            this.tool7Button6.Click += new System.EventHandler(this.OpenProtoUser_Click);
            // 
            // tool7Button7
            // 
            this.tool7Button7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool7Button7.Image = global::Forms.Properties.Resources.ToolImage17;
            this.tool7Button7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool7Button7.Name = "tool7Button7";
            this.tool7Button7.Size = new System.Drawing.Size(23, 22);
            this.tool7Button7.Text = "Delete the selected patches";
            this.tool7Button7.Click += new System.EventHandler(this.DeleteSelected_Click);
            // 
            // tool7Button8
            // 
            this.tool7Button8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool7Button8.Image = global::Forms.Properties.Resources.ToolImage02;
            this.tool7Button8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool7Button8.Name = "tool7Button8";
            this.tool7Button8.Size = new System.Drawing.Size(23, 22);
            this.tool7Button8.Text = "Make the subordinate groups children of their super groups";
            this.tool7Button8.Click += new System.EventHandler(this.ChooseColumns_Click);
            // 
            // tool7Button9
            // 
            this.tool7Button9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool7Button9.Image = global::Forms.Properties.Resources.ToolImage13;
            this.tool7Button9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool7Button9.Name = "tool7Button9";
            this.tool7Button9.Size = new System.Drawing.Size(23, 22);
            this.tool7Button9.Text = "Delete the site";
            this.tool7Button9.Click += new System.EventHandler(this.DeleteSite_Click);
            // 
            // tool7Button10
            // 
            this.tool7Button10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool7Button10.Image = global::Forms.Properties.Resources.ToolImage10;
            this.tool7Button10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool7Button10.Name = "tool7Button10";
            this.tool7Button10.Size = new System.Drawing.Size(23, 22);
            this.tool7Button10.Text = "Close";
            this.tool7Button10.Click += new System.EventHandler(this.CloseWindow_Click);
            // 
            // xGrid7
            // 
            this.xGrid7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xGrid7.Location = new System.Drawing.Point(0, 28);
            this.xGrid7.Margin = new System.Windows.Forms.Padding(0);
            this.xGrid7.Name = "xGrid7";
            this.xGrid7.ReadOnly = true;
            this.xGrid7.Size = new System.Drawing.Size(616, 387);
            this.xGrid7.TabIndex = 4;
            // 
            // frmSite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 441);
            this.Controls.Add(this.controlPanels);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSite";
            this.Text = "Site";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSite_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSite_FormClosed);
            this.Load += new System.EventHandler(this.frmSite_Load);
            this.controlPanels.ResumeLayout(false);
            this.controlPage1.ResumeLayout(false);
            this.controlPage1.PerformLayout();
            this.xToolBar1.ResumeLayout(false);
            this.xToolBar1.PerformLayout();
            this.controlPage2.ResumeLayout(false);
            this.controlPage2.PerformLayout();
            this.xToolBar2.ResumeLayout(false);
            this.xToolBar2.PerformLayout();
            this.controlPage3.ResumeLayout(false);
            this.controlPage3.PerformLayout();
            this.xToolBar3.ResumeLayout(false);
            this.xToolBar3.PerformLayout();
            this.controlPage4.ResumeLayout(false);
            this.controlPage4.PerformLayout();
            this.xToolBar4.ResumeLayout(false);
            this.xToolBar4.PerformLayout();
            this.controlPage5.ResumeLayout(false);
            this.controlPage5.PerformLayout();
            this.xToolBar5.ResumeLayout(false);
            this.xToolBar5.PerformLayout();
            this.controlPageOperating.ResumeLayout(false);
            this.controlPageOperating.PerformLayout();
            this.xToolBar.ResumeLayout(false);
            this.xToolBar.PerformLayout();
            this.splitContainerProcess.Panel1.ResumeLayout(false);
            this.splitContainerProcess.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerProcess)).EndInit();
            this.splitContainerProcess.ResumeLayout(false);
            this.controlPage7.ResumeLayout(false);
            this.controlPage7.PerformLayout();
            this.xToolBar7.ResumeLayout(false);
            this.xToolBar7.PerformLayout();
            this.ResumeLayout(false);
            // 
            // The controls above under the names that frmSite.cs declares and uses
            // 
            this.tabControl = this.controlPanels;
            this.tabGeneral = this.controlPage1;
            this.tabChannels = this.controlPage3;
            this.tabFields = this.controlPage2;
            this.siteGrid = this.xPropertyGrid1;
            this.fieldGrid = this.xPropertyGrid2;
            this.channelGrid = this.xGrid3;
            this.tabCalls = this.controlPage4;
            this.tabBands = this.controlPage5;
            this.tabHistory = this.controlPageOperating;
            this.callGrid = this.xGridProcessData;
            this.peerGrid = this.xGrid4;
            this.bandGrid = this.xGrid5;
            this.splitContainer = this.splitContainerProcess;
            this.toolStrip1 = this.xToolBar3;
            this.toolStripButton1 = this.tool3Button1;
            this.toolStripButton2 = this.tool3Button2;
            this.toolStripSeparator1 = this.tool3Separator1;
            this.toolStripButton3 = this.tool3Button3;
            this.toolStripButton4 = this.tool3Button4;
            this.toolStripMenuItem1 = this.tool3MenuItem1;
            this.toolStripMenuItem2 = this.tool3MenuItem2;
            this.toolStripMenuItem3 = this.tool3MenuItem3;
            this.toolStripDropDownButton1 = this.tool3DropDown1;
            this.toolStripSeparator2 = this.tool3Separator2;
            this.toolStripButton5 = this.tool3Button5;
            this.toolStripButton6 = this.tool3Button6;
            this.toolStripSeparator3 = this.tool3Separator3;
            this.toolStripButton7 = this.tool3Button7;
            this.toolStripButton8 = this.tool3Button8;
            this.toolStripButton9 = this.tool3Button9;
            this.toolStripButton10 = this.tool3Button10;
            this.toolStripButton11 = this.tool3Button11;
            this.toolStripButton12 = this.tool3Button12;
            this.toolStripButton13 = this.tool3Button13;
            this.toolStripSeparator4 = this.tool3Separator4;
            this.toolStripButton14 = this.tool3Button14;
            this.toolStripButton15 = this.tool3Button15;
            this.toolStripButton16 = this.tool3Button16;
            this.toolStrip2 = this.xToolBar;
            this.toolStripButton17 = this.tool6Button1;
            this.toolStripButton18 = this.tool6Button2;
            this.toolStripSeparator5 = this.tool6Separator1;
            this.toolStripButton19 = this.tool6Button3;
            this.toolStripButton20 = this.tool6Button4;
            this.toolStripMenuItem4 = this.tool6MenuItem1;
            this.toolStripMenuItem5 = this.tool6MenuItem2;
            this.toolStripMenuItem6 = this.tool6MenuItem3;
            this.toolStripDropDownButton2 = this.tool6DropDown1;
            this.toolStripSeparator6 = this.tool6Separator2;
            this.toolStripButton21 = this.tool6Button5;
            this.toolStripButton22 = this.tool6Button6;
            this.toolStripSeparator7 = this.tool6Separator3;
            this.toolStripButton23 = this.tool6Button7;
            this.toolStripButton24 = this.tool6Button8;
            this.toolStripLabel1 = this.tool6Label1;
            this.toolStripButton25 = this.tool6Button9;
            this.toolStrip3 = this.xToolBar4;
            this.toolStripButton26 = this.tool4Button1;
            this.toolStripButton27 = this.tool4Button2;
            this.toolStripSeparator8 = this.tool4Separator1;
            this.toolStripButton28 = this.tool4Button3;
            this.toolStripButton29 = this.tool4Button4;
            this.toolStripMenuItem7 = this.tool4MenuItem1;
            this.toolStripMenuItem8 = this.tool4MenuItem2;
            this.toolStripMenuItem9 = this.tool4MenuItem3;
            this.toolStripDropDownButton3 = this.tool4DropDown1;
            this.toolStripSeparator9 = this.tool4Separator2;
            this.toolStripButton30 = this.tool4Button5;
            this.toolStripButton31 = this.tool4Button6;
            this.toolStripSeparator10 = this.tool4Separator3;
            this.toolStripButton32 = this.tool4Button7;
            this.toolStripButton33 = this.tool4Button8;
            this.toolStripLabel2 = this.tool4Label1;
            this.toolStripButton34 = this.tool4Button9;
            this.toolStripButton35 = this.tool4Button10;
            this.toolStripButton36 = this.tool4Button11;
            this.toolStripButton37 = this.tool4Button12;
            this.toolStripButton38 = this.tool4Button13;
            this.toolStrip4 = this.xToolBar5;
            this.toolStripButton39 = this.tool5Button1;
            this.toolStripButton40 = this.tool5Button2;
            this.toolStripSeparator11 = this.tool5Separator1;
            this.toolStripButton41 = this.tool5Button3;
            this.toolStripButton42 = this.tool5Button4;
            this.toolStripDropDownButton4 = this.tool5DropDown1;
            this.toolStripMenuItem10 = this.tool5MenuItem1;
            this.toolStripMenuItem11 = this.tool5MenuItem2;
            this.toolStripMenuItem12 = this.tool5MenuItem3;
            this.toolStripSeparator12 = this.tool5Separator2;
            this.toolStripButton43 = this.tool5Button5;
            this.toolStripButton44 = this.tool5Button6;
            this.toolStripSeparator13 = this.tool5Separator3;
            this.toolStripButton45 = this.tool5Button7;
            this.toolStripButton46 = this.tool5Button8;
            this.toolStripLabel3 = this.tool5Label1;
            this.toolStripButton47 = this.tool5Button9;
            this.toolStripButton48 = this.tool5Button10;
            this.toolStripButton49 = this.tool5Button11;
            this.toolStripButton50 = this.tool5Button12;
            this.toolStripSeparator14 = this.tool5Separator4;
            this.toolStripButton51 = this.tool5Button16;
            this.toolStripButton52 = this.tool5Button13;
            this.toolStripButton53 = this.tool5Button14;
            this.toolStripButton54 = this.tool5Button15;
            this.toolStripButton55 = this.tool5Button17;
            this.toolStripButton56 = this.tool6Button10;
            this.toolStripButton57 = this.tool6Button11;
            this.progressBar = this.tool6ProgressBar1;
            this.tabPatches = this.controlPage7;
            this.toolStrip5 = this.xToolBar7;
            this.patchGrid = this.xGrid7;
            this.toolStripButton58 = this.tool7Button1;
            this.toolStripButton59 = this.tool7Button2;
            this.toolStripButton60 = this.tool7Button3;
            this.toolStripButton61 = this.tool7Button4;
            this.toolStripMenuItem13 = this.tool7MenuItem1;
            this.toolStripMenuItem14 = this.tool7MenuItem2;
            this.toolStripMenuItem15 = this.tool7MenuItem3;
            this.toolStripDropDownButton5 = this.tool7DropDown1;
            this.toolStripButton62 = this.tool7Button5;
            this.toolStripButton63 = this.tool7Button6;
            this.toolStripButton64 = this.tool7Button7;
            this.toolStripButton65 = this.tool7Button8;
            this.toolStripButton66 = this.tool7Button9;
            this.toolStripButton67 = this.tool7Button10;
            this.toolStrip6 = this.xToolBar1;
            this.toolStrip7 = this.xToolBar2;
            this.toolStripButton68 = this.tool1Button9;
            this.toolStripButton69 = this.tool1Button1;
            this.toolStripButton70 = this.tool1Button2;
            this.toolStripButton71 = this.tool1Button3;
            this.toolStripButton72 = this.tool1Button4;
            this.toolStripMenuItem16 = this.tool1MenuItem1;
            this.toolStripMenuItem17 = this.tool1MenuItem2;
            this.toolStripMenuItem18 = this.tool1MenuItem3;
            this.toolStripDropDownButton6 = this.tool1DropDown1;
            this.toolStripSeparator15 = this.tool1Separator1;
            this.toolStripButton73 = this.tool1Button5;
            this.toolStripButton74 = this.tool1Button6;
            this.toolStripSeparator16 = this.tool1Separator2;
            this.toolStripButton75 = this.tool1Button7;
            this.toolStripButton76 = this.tool1Button8;
            this.toolStripLabel4 = this.tool1Label1;
            this.toolStripButton77 = this.tool1Button10;
            this.toolStripButton78 = this.tool1Button11;
            this.toolStripButton79 = this.tool2Button1;
            this.toolStripButton80 = this.tool2Button2;
            this.toolStripButton81 = this.tool2Button3;
            this.toolStripButton82 = this.tool2Button4;
            this.toolStripMenuItem19 = this.tool2MenuItem1;
            this.toolStripMenuItem20 = this.tool2MenuItem2;
            this.toolStripMenuItem21 = this.tool2MenuItem3;
            this.toolStripDropDownButton7 = this.tool2DropDown1;
            this.toolStripSeparator17 = this.tool2Separator1;
            this.toolStripButton83 = this.tool2Button5;
            this.toolStripButton84 = this.tool2Button6;
            this.toolStripSeparator18 = this.tool2Separator2;
            this.toolStripButton85 = this.tool2Button7;
            this.toolStripButton86 = this.tool2Button8;
            this.toolStripLabel5 = this.tool2Label1;
            this.toolStripButton87 = this.tool2Button9;
            this.toolStripButton88 = this.tool2Button10;
            this.toolStripButton89 = this.tool2Button11;
            this.toolStripLabel6 = this.tool3Label1;
            this.history = this.xGridUnit;

        }

        #endregion

        private System.Windows.Forms.TabControl controlPanels;
        private System.Windows.Forms.TabPage controlPage1;
        private System.Windows.Forms.TabPage controlPage2;
        private System.Windows.Forms.TabPage controlPage3;
        /// <summary>
        /// Both property grids hide their own toolbar, so sorting and view switches come only from
        /// code or from this form's toolbar. They are anchored on all four sides and sit below the
        /// 25-pixel toolbar, starting at y = 28.
        /// </summary>
        private System.Windows.Forms.PropertyGrid xPropertyGrid1;
        private System.Windows.Forms.PropertyGrid xPropertyGrid2;
        /// <summary>
        /// Grids 3, 4, 5 and 7 start at y = 28 and are anchored on all four sides, so they grow
        /// with the page while the toolbar above keeps its fixed height.
        /// </summary>
        private SourceGrid.DataGrid xGrid3;
        private System.Windows.Forms.TabPage controlPage4;
        private System.Windows.Forms.TabPage controlPage5;
        /// <summary>
        /// This page is added sixth to controlPanels, so its SelectedIndex is 5. Inserting or
        /// reordering pages shifts that index, so code that picks this page by number must change
        /// with it.
        /// </summary>
        private System.Windows.Forms.TabPage controlPageOperating;
        /// <summary>
        /// This grid fills Panel1 and is read-only, like every SourceGrid on this form. Code that
        /// lets users edit cells must clear ReadOnly first.
        /// </summary>
        private SourceGrid.DataGrid xGridProcessData;
        private SourceGrid.DataGrid xGrid4;
        private SourceGrid.DataGrid xGrid5;
        /// <summary>
        /// FixedPanel is Panel1, so when the page resizes the process grid keeps its height
        /// (SplitterDistance 193) and xGridUnit in Panel2 takes up the change. Moving the split in
        /// code must keep SplitterDistance within the container height minus Panel2MinSize, or the
        /// setter throws.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainerProcess;
        private System.Windows.Forms.ToolStrip xToolBar3;
        /// <summary>
        /// The toolbars on all pages share their Click handlers; for example, the first button on
        /// each page calls OpenSystem_Click. A handler that must act on one page has to tell the
        /// pages apart, for example by the sender or by controlPanels.SelectedTab. Changing a
        /// handler changes every page that uses it.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tool3Button1;
        private System.Windows.Forms.ToolStripButton tool3Button2;
        private System.Windows.Forms.ToolStripSeparator tool3Separator1;
        private System.Windows.Forms.ToolStripButton tool3Button3;
        private System.Windows.Forms.ToolStripButton tool3Button4;
        /// <summary>
        /// Every toolbar's drop-down wires its first, second and third items to ExportXml_Click,
        /// ExportExcel_Click and ExportPdf_Click. The second item starts disabled on every
        /// page, so its handler runs only after code enables it.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tool3MenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tool3MenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tool3MenuItem3;
        private System.Windows.Forms.ToolStripDropDownButton tool3DropDown1;
        private System.Windows.Forms.ToolStripSeparator tool3Separator2;
        private System.Windows.Forms.ToolStripButton tool3Button5;
        private System.Windows.Forms.ToolStripButton tool3Button6;
        private System.Windows.Forms.ToolStripSeparator tool3Separator3;
        private System.Windows.Forms.ToolStripButton tool3Button7;
        private System.Windows.Forms.ToolStripButton tool3Button8;
        private System.Windows.Forms.ToolStripButton tool3Button9;
        private System.Windows.Forms.ToolStripButton tool3Button10;
        private System.Windows.Forms.ToolStripButton tool3Button11;
        private System.Windows.Forms.ToolStripButton tool3Button12;
        private System.Windows.Forms.ToolStripButton tool3Button13;
        private System.Windows.Forms.ToolStripSeparator tool3Separator4;
        private System.Windows.Forms.ToolStripButton tool3Button14;
        private System.Windows.Forms.ToolStripButton tool3Button15;
        private System.Windows.Forms.ToolStripButton tool3Button16;
        /// <summary>
        /// This toolbar belongs to controlPageOperating, not to a numbered page. It is the only
        /// toolbar with a progress bar, so code that reports progress must reach it through this
        /// field rather than a numbered one.
        /// </summary>
        private System.Windows.Forms.ToolStrip xToolBar;
        private System.Windows.Forms.ToolStripButton tool6Button1;
        private System.Windows.Forms.ToolStripButton tool6Button2;
        private System.Windows.Forms.ToolStripSeparator tool6Separator1;
        private System.Windows.Forms.ToolStripButton tool6Button3;
        private System.Windows.Forms.ToolStripButton tool6Button4;
        private System.Windows.Forms.ToolStripMenuItem tool6MenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tool6MenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tool6MenuItem3;
        private System.Windows.Forms.ToolStripDropDownButton tool6DropDown1;
        private System.Windows.Forms.ToolStripSeparator tool6Separator2;
        private System.Windows.Forms.ToolStripButton tool6Button5;
        private System.Windows.Forms.ToolStripButton tool6Button6;
        private System.Windows.Forms.ToolStripSeparator tool6Separator3;
        private System.Windows.Forms.ToolStripButton tool6Button7;
        private System.Windows.Forms.ToolStripButton tool6Button8;
        private System.Windows.Forms.ToolStripLabel tool6Label1;
        private System.Windows.Forms.ToolStripButton tool6Button9;
        private System.Windows.Forms.ToolStrip xToolBar4;
        private System.Windows.Forms.ToolStripButton tool4Button1;
        private System.Windows.Forms.ToolStripButton tool4Button2;
        private System.Windows.Forms.ToolStripSeparator tool4Separator1;
        private System.Windows.Forms.ToolStripButton tool4Button3;
        private System.Windows.Forms.ToolStripButton tool4Button4;
        private System.Windows.Forms.ToolStripMenuItem tool4MenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tool4MenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tool4MenuItem3;
        private System.Windows.Forms.ToolStripDropDownButton tool4DropDown1;
        private System.Windows.Forms.ToolStripSeparator tool4Separator2;
        private System.Windows.Forms.ToolStripButton tool4Button5;
        private System.Windows.Forms.ToolStripButton tool4Button6;
        private System.Windows.Forms.ToolStripSeparator tool4Separator3;
        private System.Windows.Forms.ToolStripButton tool4Button7;
        private System.Windows.Forms.ToolStripButton tool4Button8;
        private System.Windows.Forms.ToolStripLabel tool4Label1;
        private System.Windows.Forms.ToolStripButton tool4Button9;
        private System.Windows.Forms.ToolStripButton tool4Button10;
        private System.Windows.Forms.ToolStripButton tool4Button11;
        private System.Windows.Forms.ToolStripButton tool4Button12;
        private System.Windows.Forms.ToolStripButton tool4Button13;
        private System.Windows.Forms.ToolStrip xToolBar5;
        private System.Windows.Forms.ToolStripButton tool5Button1;
        private System.Windows.Forms.ToolStripButton tool5Button2;
        private System.Windows.Forms.ToolStripSeparator tool5Separator1;
        private System.Windows.Forms.ToolStripButton tool5Button3;
        private System.Windows.Forms.ToolStripButton tool5Button4;
        private System.Windows.Forms.ToolStripDropDownButton tool5DropDown1;
        private System.Windows.Forms.ToolStripMenuItem tool5MenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tool5MenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tool5MenuItem3;
        private System.Windows.Forms.ToolStripSeparator tool5Separator2;
        private System.Windows.Forms.ToolStripButton tool5Button5;
        private System.Windows.Forms.ToolStripButton tool5Button6;
        private System.Windows.Forms.ToolStripSeparator tool5Separator3;
        private System.Windows.Forms.ToolStripButton tool5Button7;
        private System.Windows.Forms.ToolStripButton tool5Button8;
        private System.Windows.Forms.ToolStripLabel tool5Label1;
        private System.Windows.Forms.ToolStripButton tool5Button9;
        private System.Windows.Forms.ToolStripButton tool5Button10;
        private System.Windows.Forms.ToolStripButton tool5Button11;
        private System.Windows.Forms.ToolStripButton tool5Button12;
        private System.Windows.Forms.ToolStripSeparator tool5Separator4;
        private System.Windows.Forms.ToolStripButton tool5Button16;
        private System.Windows.Forms.ToolStripButton tool5Button13;
        private System.Windows.Forms.ToolStripButton tool5Button14;
        private System.Windows.Forms.ToolStripButton tool5Button15;
        private System.Windows.Forms.ToolStripButton tool5Button17;
        private System.Windows.Forms.ToolStripButton tool6Button10;
        private System.Windows.Forms.ToolStripButton tool6Button11;
        /// <summary>
        /// MarqueeAnimationSpeed is zero here, so setting Style to Marquee alone shows no motion.
        /// Give the speed a positive value, or drive Value within Minimum and Maximum instead.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar tool6ProgressBar1;
        private System.Windows.Forms.TabPage controlPage7;
        private System.Windows.Forms.ToolStrip xToolBar7;
        private SourceGrid.DataGrid xGrid7;
        private System.Windows.Forms.ToolStripButton tool7Button1;
        private System.Windows.Forms.ToolStripButton tool7Button2;
        private System.Windows.Forms.ToolStripButton tool7Button3;
        private System.Windows.Forms.ToolStripButton tool7Button4;
        private System.Windows.Forms.ToolStripMenuItem tool7MenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tool7MenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tool7MenuItem3;
        private System.Windows.Forms.ToolStripDropDownButton tool7DropDown1;
        private System.Windows.Forms.ToolStripButton tool7Button5;
        private System.Windows.Forms.ToolStripButton tool7Button6;
        private System.Windows.Forms.ToolStripButton tool7Button7;
        private System.Windows.Forms.ToolStripButton tool7Button8;
        private System.Windows.Forms.ToolStripButton tool7Button9;
        private System.Windows.Forms.ToolStripButton tool7Button10;
        private System.Windows.Forms.ToolStrip xToolBar1;
        private System.Windows.Forms.ToolStrip xToolBar2;
        private System.Windows.Forms.ToolStripButton tool1Button9;
        private System.Windows.Forms.ToolStripButton tool1Button1;
        private System.Windows.Forms.ToolStripButton tool1Button2;
        private System.Windows.Forms.ToolStripButton tool1Button3;
        private System.Windows.Forms.ToolStripButton tool1Button4;
        private System.Windows.Forms.ToolStripMenuItem tool1MenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tool1MenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tool1MenuItem3;
        private System.Windows.Forms.ToolStripDropDownButton tool1DropDown1;
        private System.Windows.Forms.ToolStripSeparator tool1Separator1;
        private System.Windows.Forms.ToolStripButton tool1Button5;
        private System.Windows.Forms.ToolStripButton tool1Button6;
        private System.Windows.Forms.ToolStripSeparator tool1Separator2;
        private System.Windows.Forms.ToolStripButton tool1Button7;
        private System.Windows.Forms.ToolStripButton tool1Button8;
        private System.Windows.Forms.ToolStripLabel tool1Label1;
        private System.Windows.Forms.ToolStripButton tool1Button10;
        private System.Windows.Forms.ToolStripButton tool1Button11;
        private System.Windows.Forms.ToolStripButton tool2Button1;
        private System.Windows.Forms.ToolStripButton tool2Button2;
        private System.Windows.Forms.ToolStripButton tool2Button3;
        private System.Windows.Forms.ToolStripButton tool2Button4;
        private System.Windows.Forms.ToolStripMenuItem tool2MenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tool2MenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tool2MenuItem3;
        private System.Windows.Forms.ToolStripDropDownButton tool2DropDown1;
        private System.Windows.Forms.ToolStripSeparator tool2Separator1;
        private System.Windows.Forms.ToolStripButton tool2Button5;
        private System.Windows.Forms.ToolStripButton tool2Button6;
        private System.Windows.Forms.ToolStripSeparator tool2Separator2;
        private System.Windows.Forms.ToolStripButton tool2Button7;
        private System.Windows.Forms.ToolStripButton tool2Button8;
        private System.Windows.Forms.ToolStripLabel tool2Label1;
        private System.Windows.Forms.ToolStripButton tool2Button9;
        private System.Windows.Forms.ToolStripButton tool2Button10;
        private System.Windows.Forms.ToolStripButton tool2Button11;
        /// <summary>
        /// This label and the other toolbar labels have no Click handler and carry text only. Code
        /// that updates a page's status text writes to the matching label.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel tool3Label1;
        /// <summary>
        /// Unlike the other grids this one is the Controls.History panel. The designer sets its
        /// Container property to null, and it is docked to fill Panel2 of splitContainerProcess.
        /// </summary>
        private Controls.History xGridUnit;
    }
}
