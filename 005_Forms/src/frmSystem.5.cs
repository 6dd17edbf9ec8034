using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Format;
using Persist;
using Controls;
using Types;
using SourceGrid;

namespace Forms
{
	public partial class frmSystem : System.Windows.Forms.Form
	{
		/// <summary>
		/// Layout is suspended while pages and toolbars are built; tab order follows the
		/// Controls.Add sequence, not TabIndex.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSystem));
			this.tbcMain = new System.Windows.Forms.TabControl();
			this.tbpSystem = new System.Windows.Forms.TabPage();
			this.tbrSystem = new System.Windows.Forms.ToolStrip();
			this.btnSystemNew = new System.Windows.Forms.ToolStripButton();
			this.btnSystemOpen = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnSystemSave = new System.Windows.Forms.ToolStripButton();
			this.btnSystemRefresh = new System.Windows.Forms.ToolStripButton();
			this.ddbSystemProperties = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuSystemReserveTableConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSystemReserveTransactionConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSystemResetEntireData = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnSystemCut = new System.Windows.Forms.ToolStripButton();
			this.btnSystemCopy = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btnSystemPaste = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btnSystemDelete = new System.Windows.Forms.ToolStripButton();
			this.lblSystem = new System.Windows.Forms.ToolStripLabel();
			this.btnSystemAddRow = new System.Windows.Forms.ToolStripButton();
			this.btnSystemDeleteRow = new System.Windows.Forms.ToolStripButton();
			this.ddbSystemOptions = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuSystemOption1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSystemOption2 = new System.Windows.Forms.ToolStripMenuItem();
			this.btnSystemClear = new System.Windows.Forms.ToolStripButton();
			this.pgrSystem = new System.Windows.Forms.PropertyGrid();
			this.tbpTable1 = new System.Windows.Forms.TabPage();
			this.tbrTable1 = new System.Windows.Forms.ToolStrip();
			this.btnTable1New = new System.Windows.Forms.ToolStripButton();
			this.btnTable1Open = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable1Save = new System.Windows.Forms.ToolStripButton();
			this.btnTable1Refresh = new System.Windows.Forms.ToolStripButton();
			this.ddbTable1Properties = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuTable1ReserveTableConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTable1ReserveTransactionConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTable1ResetEntireData = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable1Cut = new System.Windows.Forms.ToolStripButton();
			this.btnTable1Copy = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable1Paste = new System.Windows.Forms.ToolStripButton();
			this.btnTable1Delete = new System.Windows.Forms.ToolStripButton();
			this.lblTable1 = new System.Windows.Forms.ToolStripLabel();
			this.btnTable1Subtotal = new System.Windows.Forms.ToolStripButton();
			this.btnTable1SortByRows = new System.Windows.Forms.ToolStripButton();
			this.btnTable1SortByColumns = new System.Windows.Forms.ToolStripButton();
			this.btnTable1Transpose = new System.Windows.Forms.ToolStripButton();
			this.btnTable1SpreadSheet = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable1AddRow = new System.Windows.Forms.ToolStripButton();
			this.btnTable1DeleteRow = new System.Windows.Forms.ToolStripButton();
			this.btnTable1Clear = new System.Windows.Forms.ToolStripButton();
			this.btnTable1InsertRow = new System.Windows.Forms.ToolStripButton();
			this.sgrTable1 = new SourceGrid.Grid();
			this.tbpTable2 = new System.Windows.Forms.TabPage();
			this.tbrTable2 = new System.Windows.Forms.ToolStrip();
			this.btnTable2New = new System.Windows.Forms.ToolStripButton();
			this.btnTable2Open = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable2Save = new System.Windows.Forms.ToolStripButton();
			this.btnTable2Refresh = new System.Windows.Forms.ToolStripButton();
			this.ddbTable2Properties = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuTable2ReserveTableConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTable2ReserveTransactionConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTable2ResetEntireData = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable2Cut = new System.Windows.Forms.ToolStripButton();
			this.btnTable2Copy = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable2Paste = new System.Windows.Forms.ToolStripButton();
			this.btnTable2Delete = new System.Windows.Forms.ToolStripButton();
			this.lblTable2 = new System.Windows.Forms.ToolStripLabel();
			this.btnTable2Subtotal = new System.Windows.Forms.ToolStripButton();
			this.btnTable2SortByRows = new System.Windows.Forms.ToolStripButton();
			this.btnTable2SortByColumns = new System.Windows.Forms.ToolStripButton();
			this.btnTable2Transpose = new System.Windows.Forms.ToolStripButton();
			this.btnTable2SpreadSheet = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable2AddRow = new System.Windows.Forms.ToolStripButton();
			this.btnTable2DeleteRow = new System.Windows.Forms.ToolStripButton();
			this.btnTable2Clear = new System.Windows.Forms.ToolStripButton();
			this.btnTable2InsertRow = new System.Windows.Forms.ToolStripButton();
			this.sgrTable2 = new SourceGrid.Grid();
			this.tbpTable3 = new System.Windows.Forms.TabPage();
			this.tbrTable3 = new System.Windows.Forms.ToolStrip();
			this.btnTable3New = new System.Windows.Forms.ToolStripButton();
			this.btnTable3Open = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable3Save = new System.Windows.Forms.ToolStripButton();
			this.btnTable3Refresh = new System.Windows.Forms.ToolStripButton();
			this.ddbTable3Properties = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuTable3ReserveTableConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTable3ReserveTransactionConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTable3ResetEntireData = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable3Cut = new System.Windows.Forms.ToolStripButton();
			this.btnTable3Copy = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable3Paste = new System.Windows.Forms.ToolStripButton();
			this.btnTable3Delete = new System.Windows.Forms.ToolStripButton();
			this.lblTable3 = new System.Windows.Forms.ToolStripLabel();
			this.btnTable3Subtotal = new System.Windows.Forms.ToolStripButton();
			this.btnTable3SortByRows = new System.Windows.Forms.ToolStripButton();
			this.btnTable3SortByColumns = new System.Windows.Forms.ToolStripButton();
			this.btnTable3Transpose = new System.Windows.Forms.ToolStripButton();
			this.btnTable3SpreadSheet = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable3AddRow = new System.Windows.Forms.ToolStripButton();
			this.btnTable3DeleteRow = new System.Windows.Forms.ToolStripButton();
			this.btnTable3Clear = new System.Windows.Forms.ToolStripButton();
			this.btnTable3InsertRow = new System.Windows.Forms.ToolStripButton();
			this.sgrTable3 = new SourceGrid.Grid();
			this.tbpTable4 = new System.Windows.Forms.TabPage();
			this.tbrTable4 = new System.Windows.Forms.ToolStrip();
			this.btnTable4New = new System.Windows.Forms.ToolStripButton();
			this.btnTable4Open = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable4Save = new System.Windows.Forms.ToolStripButton();
			this.btnTable4Refresh = new System.Windows.Forms.ToolStripButton();
			this.ddbTable4Properties = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuTable4ReserveTableConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTable4ReserveTransactionConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTable4ResetEntireData = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable4Cut = new System.Windows.Forms.ToolStripButton();
			this.btnTable4Copy = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable4Paste = new System.Windows.Forms.ToolStripButton();
			this.btnTable4Delete = new System.Windows.Forms.ToolStripButton();
			this.lblTable4 = new System.Windows.Forms.ToolStripLabel();
			this.btnTable4Subtotal = new System.Windows.Forms.ToolStripButton();
			this.btnTable4SortByRows = new System.Windows.Forms.ToolStripButton();
			this.btnTable4SortByColumns = new System.Windows.Forms.ToolStripButton();
			this.btnTable4Transpose = new System.Windows.Forms.ToolStripButton();
			this.btnTable4SpreadSheet = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable4AddRow = new System.Windows.Forms.ToolStripButton();
			this.btnTable4DeleteRow = new System.Windows.Forms.ToolStripButton();
			this.btnTable4Clear = new System.Windows.Forms.ToolStripButton();
			this.btnTable4InsertRow = new System.Windows.Forms.ToolStripButton();
			this.sgrTable4 = new SourceGrid.Grid();
			this.tbpData = new System.Windows.Forms.TabPage();
			this.tbrData = new System.Windows.Forms.ToolStrip();
			this.btnDataFileNew = new System.Windows.Forms.ToolStripButton();
			this.btnDataFileOpen = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
			this.btnDataSave = new System.Windows.Forms.ToolStripButton();
			this.btnDataRefresh = new System.Windows.Forms.ToolStripButton();
			this.ddbDataProperties = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuDataReserveTableConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDataReserveTransactionConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDataResetEntireData = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDataCut = new System.Windows.Forms.ToolStripButton();
			this.btnDataCopy = new System.Windows.Forms.ToolStripButton();
			this.btnDataPaste = new System.Windows.Forms.ToolStripButton();
			this.btnDataDelete = new System.Windows.Forms.ToolStripButton();
			this.lblData = new System.Windows.Forms.ToolStripLabel();
			this.btnDataSortByColumns = new System.Windows.Forms.ToolStripButton();
			this.btnDataTranspose = new System.Windows.Forms.ToolStripButton();
			this.btnDataAddRow = new System.Windows.Forms.ToolStripButton();
			this.btnDataDeleteRow = new System.Windows.Forms.ToolStripButton();
			this.btnDataClear = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
			this.sgrData = new SourceGrid.Grid();
			this.tbpOutput = new System.Windows.Forms.TabPage();
			this.tbrOutput = new System.Windows.Forms.ToolStrip();
			this.btnOutputFileNew = new System.Windows.Forms.ToolStripButton();
			this.btnOutputFileOpen = new System.Windows.Forms.ToolStripButton();
			this.btnOutputSave = new System.Windows.Forms.ToolStripButton();
			this.btnOutputRefresh = new System.Windows.Forms.ToolStripButton();
			this.ddbOutputProperties = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuOutputReserveTableConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOutputReserveTransactionConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOutputResetEntireData = new System.Windows.Forms.ToolStripMenuItem();
			this.btnOutputCut = new System.Windows.Forms.ToolStripButton();
			this.btnOutputCopy = new System.Windows.Forms.ToolStripButton();
			this.btnOutputPaste = new System.Windows.Forms.ToolStripButton();
			this.btnOutputDelete = new System.Windows.Forms.ToolStripButton();
			this.lblOutput = new System.Windows.Forms.ToolStripLabel();
			this.btnOutputSortByColumns = new System.Windows.Forms.ToolStripButton();
			this.btnOutputTranspose = new System.Windows.Forms.ToolStripButton();
			this.btnOutputAddRow = new System.Windows.Forms.ToolStripButton();
			this.btnOutputDeleteRow = new System.Windows.Forms.ToolStripButton();
			this.btnOutputClear = new System.Windows.Forms.ToolStripButton();
			this.sgrOutput = new SourceGrid.Grid();
			this.tbpDesign = new System.Windows.Forms.TabPage();
			this.tbrDesign = new System.Windows.Forms.ToolStrip();
			this.btnDesignFileNew = new System.Windows.Forms.ToolStripButton();
			this.btnDesignFileOpen = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
			this.btnDesignSave = new System.Windows.Forms.ToolStripButton();
			this.btnDesignRefresh = new System.Windows.Forms.ToolStripButton();
			this.ddbDesignProperties = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuDesignReserveTableConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDesignReserveTransactionConfiguration = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDesignResetEntireData = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDesignCut = new System.Windows.Forms.ToolStripButton();
			this.btnDesignCopy = new System.Windows.Forms.ToolStripButton();
			this.btnDesignPaste = new System.Windows.Forms.ToolStripButton();
			this.btnDesignDelete = new System.Windows.Forms.ToolStripButton();
			this.lblDesign = new System.Windows.Forms.ToolStripLabel();
			this.btnDesignAddRow = new System.Windows.Forms.ToolStripButton();
			this.btnDesignDeleteRow = new System.Windows.Forms.ToolStripButton();
			this.btnDesignClear = new System.Windows.Forms.ToolStripButton();
			this.pgrDesign = new System.Windows.Forms.PropertyGrid();
			this.tbcMain.SuspendLayout();
			this.tbpSystem.SuspendLayout();
			this.tbrSystem.SuspendLayout();
			this.tbpTable1.SuspendLayout();
			this.tbrTable1.SuspendLayout();
			this.tbpTable2.SuspendLayout();
			this.tbrTable2.SuspendLayout();
			this.tbpTable3.SuspendLayout();
			this.tbrTable3.SuspendLayout();
			this.tbpTable4.SuspendLayout();
			this.tbrTable4.SuspendLayout();
			this.tbpData.SuspendLayout();
			this.tbrData.SuspendLayout();
			this.tbpOutput.SuspendLayout();
			this.tbrOutput.SuspendLayout();
			this.tbpDesign.SuspendLayout();
			this.tbrDesign.SuspendLayout();
			this.SuspendLayout();
			//
			//tbcMain
			//
			this.tbcMain.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.tbcMain.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.tbcMain.Controls.Add(this.tbpSystem);
			this.tbcMain.Controls.Add(this.tbpTable1);
			this.tbcMain.Controls.Add(this.tbpDesign);
			this.tbcMain.Controls.Add(this.tbpTable3);
			this.tbcMain.Controls.Add(this.tbpTable4);
			this.tbcMain.Controls.Add(this.tbpTable2);
			this.tbcMain.Controls.Add(this.tbpOutput);
			this.tbcMain.Controls.Add(this.tbpData);
			this.tbcMain.Location = new System.Drawing.Point(0, 0);
			this.tbcMain.Margin = new System.Windows.Forms.Padding(0);
			this.tbcMain.Name = "tbcMain";
			this.tbcMain.Padding = new System.Drawing.Point(0, 0);
			this.tbcMain.SelectedIndex = 0;
			this.tbcMain.ShowToolTips = true;
			this.tbcMain.Size = new System.Drawing.Size(784, 561);
			this.tbcMain.TabIndex = 1;
			//
			//tbpSystem
			//
			this.tbpSystem.Controls.Add(this.tbrSystem);
			this.tbpSystem.Controls.Add(this.pgrSystem);
			this.tbpSystem.Location = new System.Drawing.Point(4, 4);
			this.tbpSystem.Name = "tbpSystem";
			this.tbpSystem.Padding = new System.Windows.Forms.Padding(3);
			this.tbpSystem.Size = new System.Drawing.Size(776, 535);
			this.tbpSystem.TabIndex = 0;
			this.tbpSystem.Text = "system";
			this.tbpSystem.UseVisualStyleBackColor = true;
			//
			//tbrSystem
			//
			this.tbrSystem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnSystemNew,
			this.btnSystemOpen,
			this.ToolStripSeparator1,
			this.btnSystemSave,
			this.btnSystemRefresh,
			this.ddbSystemProperties,
			this.ToolStripSeparator2,
			this.btnSystemCut,
			this.btnSystemCopy,
			this.ToolStripSeparator3,
			this.btnSystemPaste,
			this.ToolStripSeparator4,
			this.btnSystemDelete,
			this.lblSystem,
			this.btnSystemAddRow,
			this.btnSystemDeleteRow,
			this.ddbSystemOptions,
			this.btnSystemClear });
			this.tbrSystem.Location = new System.Drawing.Point(3, 3);
			this.tbrSystem.Name = "tbrSystem";
			this.tbrSystem.Size = new System.Drawing.Size(770, 25);
			this.tbrSystem.TabIndex = 5;
			this.tbrSystem.Text = "tls1";
			//
			//btnSystemNew
			//
			this.btnSystemNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemNew.Image = (System.Drawing.Image)Resources.btnNew;
			this.btnSystemNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemNew.Name = "btnSystemNew";
			this.btnSystemNew.Size = new System.Drawing.Size(23, 22);
			this.btnSystemNew.Text = "ExCtrl+N";
			this.btnSystemNew.Click += new System.EventHandler(btnNew_Click);
			//
			//btnSystemOpen
			//
			this.btnSystemOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemOpen.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnSystemOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemOpen.Name = "btnSystemOpen";
			this.btnSystemOpen.Size = new System.Drawing.Size(23, 22);
			this.btnSystemOpen.Text = "ExCtrl+O";
			this.btnSystemOpen.Click += new System.EventHandler(btnOpen_Click);
			//
			//ToolStripSeparator1
			//
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			//
			//btnSystemSave
			//
			this.btnSystemSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemSave.Image = (System.Drawing.Image)Resources.btnSave;
			this.btnSystemSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemSave.Name = "btnSystemSave";
			this.btnSystemSave.Size = new System.Drawing.Size(23, 22);
			this.btnSystemSave.Text = "ExCtrl+S";
			this.btnSystemSave.Click += new System.EventHandler(btnSave_Click);
			//
			//btnSystemRefresh
			//
			this.btnSystemRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemRefresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnSystemRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemRefresh.Name = "btnSystemRefresh";
			this.btnSystemRefresh.Size = new System.Drawing.Size(23, 22);
			this.btnSystemRefresh.Text = "ExF5";
			this.btnSystemRefresh.Click += new System.EventHandler(btnRefresh_Click);
			//
			//ddbSystemProperties
			//
			this.ddbSystemProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ddbSystemProperties.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuSystemReserveTableConfiguration,
			this.mnuSystemReserveTransactionConfiguration,
			this.mnuSystemResetEntireData });
			this.ddbSystemProperties.Image = (System.Drawing.Image)Resources.btnProperties;
			this.ddbSystemProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddbSystemProperties.Name = "ddbSystemProperties";
			this.ddbSystemProperties.Size = new System.Drawing.Size(29, 22);
			this.ddbSystemProperties.Text = "ExAlt+Enter";
			//
			//mnuSystemReserveTableConfiguration
			//
			this.mnuSystemReserveTableConfiguration.Name = "mnuSystemReserveTableConfiguration";
			this.mnuSystemReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuSystemReserveTableConfiguration.Text = "_aCtrl+F5";
			this.mnuSystemReserveTableConfiguration.Click += new System.EventHandler(mnuReserveTableConfiguration_Click);
			//
			//mnuSystemReserveTransactionConfiguration
			//
			this.mnuSystemReserveTransactionConfiguration.Enabled = false;
			this.mnuSystemReserveTransactionConfiguration.Name = "mnuSystemReserveTransactionConfiguration";
			this.mnuSystemReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuSystemReserveTransactionConfiguration.Text = "_aShift+F5";
			this.mnuSystemReserveTransactionConfiguration.Click += new System.EventHandler(mnuReserveTransactionConfiguration_Click);
			//
			//mnuSystemResetEntireData
			//
			this.mnuSystemResetEntireData.Name = "mnuSystemResetEntireData";
			this.mnuSystemResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuSystemResetEntireData.Text = "_aCtrl+Del";
			this.mnuSystemResetEntireData.Click += new System.EventHandler(mnuResetEntireData_Click);
			//
			//ToolStripSeparator2
			//
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			this.ToolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			//
			//btnSystemCut
			//
			this.btnSystemCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemCut.Image = (System.Drawing.Image)Resources.btnCut;
			this.btnSystemCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemCut.Name = "btnSystemCut";
			this.btnSystemCut.Size = new System.Drawing.Size(23, 22);
			this.btnSystemCut.Text = "ExCtrl+Del";
			this.btnSystemCut.Click += new System.EventHandler(btnCut_Click);
			//
			//btnSystemCopy
			//
			this.btnSystemCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemCopy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnSystemCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemCopy.Name = "btnSystemCopy";
			this.btnSystemCopy.Size = new System.Drawing.Size(23, 22);
			this.btnSystemCopy.Text = "ExCtrl+C";
			this.btnSystemCopy.Click += new System.EventHandler(btnCopy_Click);
			//
			//ToolStripSeparator3
			//
			this.ToolStripSeparator3.Name = "ToolStripSeparator3";
			this.ToolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			//
			//btnSystemPaste
			//
			this.btnSystemPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemPaste.Image = (System.Drawing.Image)Resources.btnPaste;
			this.btnSystemPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemPaste.Name = "btnSystemPaste";
			this.btnSystemPaste.Size = new System.Drawing.Size(23, 22);
			this.btnSystemPaste.Text = "ExCtrl+V";
			this.btnSystemPaste.Click += new System.EventHandler(btnPaste_Click);
			//
			//ToolStripSeparator4
			//
			this.ToolStripSeparator4.Name = "ToolStripSeparator4";
			this.ToolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			//
			//btnSystemDelete
			//
			this.btnSystemDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemDelete.Image = (System.Drawing.Image)Resources.btnDelete;
			this.btnSystemDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemDelete.Name = "btnSystemDelete";
			this.btnSystemDelete.Size = new System.Drawing.Size(23, 22);
			this.btnSystemDelete.Text = "ExDel";
			this.btnSystemDelete.Click += new System.EventHandler(btnDelete_Click);
			//
			//lblSystem
			//
			this.lblSystem.Name = "lblSystem";
			this.lblSystem.Size = new System.Drawing.Size(45, 22);
			this.lblSystem.Text = "system";
			//
			//btnSystemAddRow
			//
			this.btnSystemAddRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemAddRow.Image = (System.Drawing.Image)Resources.btnAddRow;
			this.btnSystemAddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemAddRow.Name = "btnSystemAddRow";
			this.btnSystemAddRow.Size = new System.Drawing.Size(23, 22);
			this.btnSystemAddRow.Text = "ExInsert";
			this.btnSystemAddRow.Click += new System.EventHandler(btnAddRow_Click);
			//
			//btnSystemDeleteRow
			//
			this.btnSystemDeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemDeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnSystemDeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemDeleteRow.Name = "btnSystemDeleteRow";
			this.btnSystemDeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnSystemDeleteRow.Text = "_aCtrl+Shift+-";
			this.btnSystemDeleteRow.Click += new System.EventHandler(btnDeleteRow_Click);
			//
			//ddbSystemOptions
			//
			this.ddbSystemOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ddbSystemOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuSystemOption1,
			this.mnuSystemOption2 });
			this.ddbSystemOptions.Image = (System.Drawing.Image)Resources.btnOptions;
			this.ddbSystemOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddbSystemOptions.Name = "ddbSystemOptions";
			this.ddbSystemOptions.Size = new System.Drawing.Size(29, 22);
			this.ddbSystemOptions.Text = "ÝT(A)...";
			//
			//mnuSystemOption1
			//
			this.mnuSystemOption1.Image = (System.Drawing.Image)Resources.btnOptions;
			this.mnuSystemOption1.Name = "mnuSystemOption1";
			this.mnuSystemOption1.Size = new System.Drawing.Size(156, 22);
			this.mnuSystemOption1.Text = "option1";
			this.mnuSystemOption1.Click += new System.EventHandler(mnuSystemOption1_Click);
			//
			//mnuSystemOption2
			//
			this.mnuSystemOption2.Image = (System.Drawing.Image)Resources.btnOptions;
			this.mnuSystemOption2.Name = "mnuSystemOption2";
			this.mnuSystemOption2.Size = new System.Drawing.Size(156, 22);
			this.mnuSystemOption2.Text = "option2";
			this.mnuSystemOption2.Click += new System.EventHandler(mnuSystemOption2_Click);
			//
			//btnSystemClear
			//
			this.btnSystemClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemClear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnSystemClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemClear.Name = "btnSystemClear";
			this.btnSystemClear.Size = new System.Drawing.Size(23, 22);
			this.btnSystemClear.Text = "_aShift+Del";
			this.btnSystemClear.ToolTipText = "N(A)";
			this.btnSystemClear.Click += new System.EventHandler(btnClear_Click);
			//
			//pgrSystem
			//
			this.pgrSystem.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.pgrSystem.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.pgrSystem.Location = new System.Drawing.Point(0, 28);
			this.pgrSystem.Margin = new System.Windows.Forms.Padding(0);
			this.pgrSystem.Name = "pgrSystem";
			this.pgrSystem.Size = new System.Drawing.Size(770, 504);
			this.pgrSystem.TabIndex = 0;
			this.pgrSystem.ToolbarVisible = false;
			//
			//tbpTable1
			//
			this.tbpTable1.Controls.Add(this.tbrTable1);
			this.tbpTable1.Controls.Add(this.sgrTable1);
			this.tbpTable1.Location = new System.Drawing.Point(4, 4);
			this.tbpTable1.Name = "tbpTable1";
			this.tbpTable1.Size = new System.Drawing.Size(776, 535);
			this.tbpTable1.TabIndex = 1;
			this.tbpTable1.Text = "table1";
			this.tbpTable1.UseVisualStyleBackColor = true;
			//
			//tbrTable1
			//
			this.tbrTable1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnTable1New,
			this.btnTable1Open,
			this.ToolStripSeparator5,
			this.btnTable1Save,
			this.btnTable1Refresh,
			this.ddbTable1Properties,
			this.ToolStripSeparator6,
			this.btnTable1Cut,
			this.btnTable1Copy,
			this.ToolStripSeparator7,
			this.btnTable1Paste,
			this.btnTable1Delete,
			this.lblTable1,
			this.btnTable1Subtotal,
			this.btnTable1SortByRows,
			this.btnTable1SortByColumns,
			this.btnTable1Transpose,
			this.btnTable1SpreadSheet,
			this.ToolStripSeparator8,
			this.btnTable1AddRow,
			this.btnTable1DeleteRow,
			this.btnTable1Clear,
			this.btnTable1InsertRow });
			this.tbrTable1.Location = new System.Drawing.Point(0, 0);
			this.tbrTable1.Name = "tbrTable1";
			this.tbrTable1.Size = new System.Drawing.Size(776, 25);
			this.tbrTable1.TabIndex = 5;
			this.tbrTable1.Text = "tls1";
			//
			//btnTable1New
			//
			this.btnTable1New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1New.Image = (System.Drawing.Image)Resources.btnNew;
			this.btnTable1New.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1New.Name = "btnTable1New";
			this.btnTable1New.Size = new System.Drawing.Size(23, 22);
			this.btnTable1New.Text = "ExCtrl+N";
			this.btnTable1New.Click += new System.EventHandler(btnNew_Click);
			//
			//btnTable1Open
			//
			this.btnTable1Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Open.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnTable1Open.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Open.Name = "btnTable1Open";
			this.btnTable1Open.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Open.Text = "ExCtrl+O";
			this.btnTable1Open.Click += new System.EventHandler(btnOpen_Click);
			//
			//ToolStripSeparator5
			//
			this.ToolStripSeparator5.Name = "ToolStripSeparator5";
			this.ToolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable1Save
			//
			this.btnTable1Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Save.Image = (System.Drawing.Image)Resources.btnSave;
			this.btnTable1Save.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Save.Name = "btnTable1Save";
			this.btnTable1Save.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Save.Text = "ExCtrl+S";
			this.btnTable1Save.Click += new System.EventHandler(btnSave_Click);
			//
			//btnTable1Refresh
			//
			this.btnTable1Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Refresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnTable1Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Refresh.Name = "btnTable1Refresh";
			this.btnTable1Refresh.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Refresh.Text = "ExF5";
			this.btnTable1Refresh.Click += new System.EventHandler(btnRefresh_Click);
			//
			//ddbTable1Properties
			//
			this.ddbTable1Properties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ddbTable1Properties.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuTable1ReserveTableConfiguration,
			this.mnuTable1ReserveTransactionConfiguration,
			this.mnuTable1ResetEntireData });
			this.ddbTable1Properties.Image = (System.Drawing.Image)Resources.btnProperties;
			this.ddbTable1Properties.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddbTable1Properties.Name = "ddbTable1Properties";
			this.ddbTable1Properties.Size = new System.Drawing.Size(29, 22);
			this.ddbTable1Properties.Text = "ExAlt+Enter";
			//
			//mnuTable1ReserveTableConfiguration
			//
			this.mnuTable1ReserveTableConfiguration.Name = "mnuTable1ReserveTableConfiguration";
			this.mnuTable1ReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable1ReserveTableConfiguration.Text = "_aCtrl+F5";
			this.mnuTable1ReserveTableConfiguration.Click += new System.EventHandler(mnuReserveTableConfiguration_Click);
			//
			//mnuTable1ReserveTransactionConfiguration
			//
			this.mnuTable1ReserveTransactionConfiguration.Enabled = false;
			this.mnuTable1ReserveTransactionConfiguration.Name = "mnuTable1ReserveTransactionConfiguration";
			this.mnuTable1ReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable1ReserveTransactionConfiguration.Text = "_aShift+F5";
			this.mnuTable1ReserveTransactionConfiguration.Click += new System.EventHandler(mnuReserveTransactionConfiguration_Click);
			//
			//mnuTable1ResetEntireData
			//
			this.mnuTable1ResetEntireData.Name = "mnuTable1ResetEntireData";
			this.mnuTable1ResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuTable1ResetEntireData.Text = "_aCtrl+Del";
			this.mnuTable1ResetEntireData.Click += new System.EventHandler(mnuResetEntireData_Click);
			//
			//ToolStripSeparator6
			//
			this.ToolStripSeparator6.Name = "ToolStripSeparator6";
			this.ToolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable1Cut
			//
			this.btnTable1Cut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Cut.Image = (System.Drawing.Image)Resources.btnCut;
			this.btnTable1Cut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Cut.Name = "btnTable1Cut";
			this.btnTable1Cut.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Cut.Text = "ExCtrl+Del";
			this.btnTable1Cut.Click += new System.EventHandler(btnCut_Click);
			//
			//btnTable1Copy
			//
			this.btnTable1Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Copy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnTable1Copy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Copy.Name = "btnTable1Copy";
			this.btnTable1Copy.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Copy.Text = "ExCtrl+C";
			this.btnTable1Copy.Click += new System.EventHandler(btnCopy_Click);
			//
			//ToolStripSeparator7
			//
			this.ToolStripSeparator7.Name = "ToolStripSeparator7";
			this.ToolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable1Paste
			//
			this.btnTable1Paste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Paste.Image = (System.Drawing.Image)Resources.btnPaste;
			this.btnTable1Paste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Paste.Name = "btnTable1Paste";
			this.btnTable1Paste.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Paste.Text = "ExCtrl+V";
			this.btnTable1Paste.Click += new System.EventHandler(btnPaste_Click);
			//
			//btnTable1Delete
			//
			this.btnTable1Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Delete.Image = (System.Drawing.Image)Resources.btnDelete;
			this.btnTable1Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Delete.Name = "btnTable1Delete";
			this.btnTable1Delete.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Delete.Text = "ExDel";
			this.btnTable1Delete.Click += new System.EventHandler(btnDelete_Click);
			//
			//lblTable1
			//
			this.lblTable1.Name = "lblTable1";
			this.lblTable1.Size = new System.Drawing.Size(51, 22);
			this.lblTable1.Text = "table1";
			//
			//btnTable1Subtotal
			//
			this.btnTable1Subtotal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Subtotal.Image = (System.Drawing.Image)Resources.btnSubtotal;
			this.btnTable1Subtotal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Subtotal.Name = "btnTable1Subtotal";
			this.btnTable1Subtotal.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Subtotal.Text = "_aF7";
			this.btnTable1Subtotal.Click += new System.EventHandler(btnTable1Subtotal_Click);
			//
			//btnTable1SortByRows
			//
			this.btnTable1SortByRows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1SortByRows.Image = (System.Drawing.Image)Resources.btnSortByRows;
			this.btnTable1SortByRows.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1SortByRows.Name = "btnTable1SortByRows";
			this.btnTable1SortByRows.Size = new System.Drawing.Size(23, 22);
			this.btnTable1SortByRows.Text = "_aF8";
			this.btnTable1SortByRows.Click += new System.EventHandler(btnTable1SortByRows_Click);
			//
			//btnTable1SortByColumns
			//
			this.btnTable1SortByColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1SortByColumns.Image = (System.Drawing.Image)Resources.btnSortByColumns;
			this.btnTable1SortByColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1SortByColumns.Name = "btnTable1SortByColumns";
			this.btnTable1SortByColumns.Size = new System.Drawing.Size(23, 22);
			this.btnTable1SortByColumns.Text = "_aF9";
			this.btnTable1SortByColumns.Click += new System.EventHandler(btnTable1SortByColumns_Click);
			//
			//btnTable1Transpose
			//
			this.btnTable1Transpose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Transpose.Image = (System.Drawing.Image)Resources.btnTranspose;
			this.btnTable1Transpose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Transpose.Name = "btnTable1Transpose";
			this.btnTable1Transpose.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Transpose.Text = "_aShift+Num *";
			this.btnTable1Transpose.Click += new System.EventHandler(btnTable1Transpose_Click);
			//
			//btnTable1SpreadSheet
			//
			this.btnTable1SpreadSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1SpreadSheet.Image = (System.Drawing.Image)Resources.btnSpreadSheet;
			this.btnTable1SpreadSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1SpreadSheet.Name = "btnTable1SpreadSheet";
			this.btnTable1SpreadSheet.Size = new System.Drawing.Size(23, 22);
			this.btnTable1SpreadSheet.Text = "_aShift+F2";
			//
			//ToolStripSeparator8
			//
			this.ToolStripSeparator8.Name = "ToolStripSeparator8";
			this.ToolStripSeparator8.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable1AddRow
			//
			this.btnTable1AddRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1AddRow.Image = (System.Drawing.Image)Resources.btnAddRow;
			this.btnTable1AddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1AddRow.Name = "btnTable1AddRow";
			this.btnTable1AddRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable1AddRow.Text = "ExInsert";
			this.btnTable1AddRow.Click += new System.EventHandler(btnAddRow_Click);
			//
			//btnTable1DeleteRow
			//
			this.btnTable1DeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1DeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnTable1DeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1DeleteRow.Name = "btnTable1DeleteRow";
			this.btnTable1DeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable1DeleteRow.Text = "_aCtrl+Shift+-";
			this.btnTable1DeleteRow.Click += new System.EventHandler(btnDeleteRow_Click);
			//
			//btnTable1Clear
			//
			this.btnTable1Clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Clear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnTable1Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Clear.Name = "btnTable1Clear";
			this.btnTable1Clear.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Clear.Text = "_aShift+Del";
			this.btnTable1Clear.ToolTipText = "N(A)";
			this.btnTable1Clear.Click += new System.EventHandler(btnClear_Click);
			//
			//btnTable1InsertRow
			//
			this.btnTable1InsertRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1InsertRow.Image = (System.Drawing.Image)Resources.btnInsertRow;
			this.btnTable1InsertRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1InsertRow.Name = "btnTable1InsertRow";
			this.btnTable1InsertRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable1InsertRow.Text = "_aF2";
			this.btnTable1InsertRow.ToolTipText = "sI(F)";
			this.btnTable1InsertRow.Click += new System.EventHandler(btnTable1InsertRow_Click);
			//
			//sgrTable1
			//
			this.sgrTable1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.sgrTable1.Location = new System.Drawing.Point(0, 25);
			this.sgrTable1.Margin = new System.Windows.Forms.Padding(0);
			this.sgrTable1.Name = "sgrTable1";
			this.sgrTable1.Size = new System.Drawing.Size(776, 510);
			this.sgrTable1.TabIndex = 3;
			//
			//tbpTable2
			//
			this.tbpTable2.Controls.Add(this.tbrTable2);
			this.tbpTable2.Controls.Add(this.sgrTable2);
			this.tbpTable2.Location = new System.Drawing.Point(4, 4);
			this.tbpTable2.Name = "tbpTable2";
			this.tbpTable2.Size = new System.Drawing.Size(776, 535);
			this.tbpTable2.TabIndex = 2;
			this.tbpTable2.Text = "table2";
			this.tbpTable2.UseVisualStyleBackColor = true;
			//
			//tbrTable2
			//
			this.tbrTable2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnTable2New,
			this.btnTable2Open,
			this.ToolStripSeparator9,
			this.btnTable2Save,
			this.btnTable2Refresh,
			this.ddbTable2Properties,
			this.ToolStripSeparator10,
			this.btnTable2Cut,
			this.btnTable2Copy,
			this.ToolStripSeparator11,
			this.btnTable2Paste,
			this.btnTable2Delete,
			this.lblTable2,
			this.btnTable2Subtotal,
			this.btnTable2SortByRows,
			this.btnTable2SortByColumns,
			this.btnTable2Transpose,
			this.btnTable2SpreadSheet,
			this.ToolStripSeparator12,
			this.btnTable2AddRow,
			this.btnTable2DeleteRow,
			this.btnTable2Clear,
			this.btnTable2InsertRow });
			this.tbrTable2.Location = new System.Drawing.Point(0, 0);
			this.tbrTable2.Name = "tbrTable2";
			this.tbrTable2.Size = new System.Drawing.Size(776, 25);
			this.tbrTable2.TabIndex = 5;
			this.tbrTable2.Text = "tls1";
			//
			//btnTable2New
			//
			this.btnTable2New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2New.Image = (System.Drawing.Image)Resources.btnNew;
			this.btnTable2New.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2New.Name = "btnTable2New";
			this.btnTable2New.Size = new System.Drawing.Size(23, 22);
			this.btnTable2New.Text = "ExCtrl+N";
			this.btnTable2New.Click += new System.EventHandler(btnNew_Click);
			//
			//btnTable2Open
			//
			this.btnTable2Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Open.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnTable2Open.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Open.Name = "btnTable2Open";
			this.btnTable2Open.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Open.Text = "ExCtrl+O";
			this.btnTable2Open.Click += new System.EventHandler(btnOpen_Click);
			//
			//ToolStripSeparator9
			//
			this.ToolStripSeparator9.Name = "ToolStripSeparator9";
			this.ToolStripSeparator9.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable2Save
			//
			this.btnTable2Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Save.Image = (System.Drawing.Image)Resources.btnSave;
			this.btnTable2Save.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Save.Name = "btnTable2Save";
			this.btnTable2Save.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Save.Text = "ExCtrl+S";
			this.btnTable2Save.Click += new System.EventHandler(btnSave_Click);
			//
			//btnTable2Refresh
			//
			this.btnTable2Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Refresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnTable2Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Refresh.Name = "btnTable2Refresh";
			this.btnTable2Refresh.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Refresh.Text = "ExF5";
			this.btnTable2Refresh.Click += new System.EventHandler(btnRefresh_Click);
			//
			//ddbTable2Properties
			//
			this.ddbTable2Properties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ddbTable2Properties.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuTable2ReserveTableConfiguration,
			this.mnuTable2ReserveTransactionConfiguration,
			this.mnuTable2ResetEntireData });
			this.ddbTable2Properties.Image = (System.Drawing.Image)Resources.btnProperties;
			this.ddbTable2Properties.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddbTable2Properties.Name = "ddbTable2Properties";
			this.ddbTable2Properties.Size = new System.Drawing.Size(29, 22);
			this.ddbTable2Properties.Text = "ExAlt+Enter";
			//
			//mnuTable2ReserveTableConfiguration
			//
			this.mnuTable2ReserveTableConfiguration.Name = "mnuTable2ReserveTableConfiguration";
			this.mnuTable2ReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable2ReserveTableConfiguration.Text = "_aCtrl+F5";
			this.mnuTable2ReserveTableConfiguration.Click += new System.EventHandler(mnuReserveTableConfiguration_Click);
			//
			//mnuTable2ReserveTransactionConfiguration
			//
			this.mnuTable2ReserveTransactionConfiguration.Enabled = false;
			this.mnuTable2ReserveTransactionConfiguration.Name = "mnuTable2ReserveTransactionConfiguration";
			this.mnuTable2ReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable2ReserveTransactionConfiguration.Text = "_aShift+F5";
			this.mnuTable2ReserveTransactionConfiguration.Click += new System.EventHandler(mnuReserveTransactionConfiguration_Click);
			//
			//mnuTable2ResetEntireData
			//
			this.mnuTable2ResetEntireData.Name = "mnuTable2ResetEntireData";
			this.mnuTable2ResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuTable2ResetEntireData.Text = "_aCtrl+Del";
			this.mnuTable2ResetEntireData.Click += new System.EventHandler(mnuResetEntireData_Click);
			//
			//ToolStripSeparator10
			//
			this.ToolStripSeparator10.Name = "ToolStripSeparator10";
			this.ToolStripSeparator10.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable2Cut
			//
			this.btnTable2Cut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Cut.Image = (System.Drawing.Image)Resources.btnCut;
			this.btnTable2Cut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Cut.Name = "btnTable2Cut";
			this.btnTable2Cut.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Cut.Text = "ExCtrl+Del";
			this.btnTable2Cut.Click += new System.EventHandler(btnCut_Click);
			//
			//btnTable2Copy
			//
			this.btnTable2Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Copy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnTable2Copy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Copy.Name = "btnTable2Copy";
			this.btnTable2Copy.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Copy.Text = "ExCtrl+C";
			this.btnTable2Copy.Click += new System.EventHandler(btnCopy_Click);
			//
			//ToolStripSeparator11
			//
			this.ToolStripSeparator11.Name = "ToolStripSeparator11";
			this.ToolStripSeparator11.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable2Paste
			//
			this.btnTable2Paste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Paste.Image = (System.Drawing.Image)Resources.btnPaste;
			this.btnTable2Paste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Paste.Name = "btnTable2Paste";
			this.btnTable2Paste.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Paste.Text = "ExCtrl+V";
			this.btnTable2Paste.Click += new System.EventHandler(btnPaste_Click);
			//
			//btnTable2Delete
			//
			this.btnTable2Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Delete.Image = (System.Drawing.Image)Resources.btnDelete;
			this.btnTable2Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Delete.Name = "btnTable2Delete";
			this.btnTable2Delete.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Delete.Text = "ExDel";
			this.btnTable2Delete.Click += new System.EventHandler(btnDelete_Click);
			//
			//lblTable2
			//
			this.lblTable2.Name = "lblTable2";
			this.lblTable2.Size = new System.Drawing.Size(26, 22);
			this.lblTable2.Text = "table2";
			//
			//btnTable2Subtotal
			//
			this.btnTable2Subtotal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Subtotal.Image = (System.Drawing.Image)Resources.btnSubtotal;
			this.btnTable2Subtotal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Subtotal.Name = "btnTable2Subtotal";
			this.btnTable2Subtotal.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Subtotal.Text = "_aF7";
			this.btnTable2Subtotal.Click += new System.EventHandler(btnTable2Subtotal_Click);
			//
			//btnTable2SortByRows
			//
			this.btnTable2SortByRows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2SortByRows.Image = (System.Drawing.Image)Resources.btnSortByRows;
			this.btnTable2SortByRows.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2SortByRows.Name = "btnTable2SortByRows";
			this.btnTable2SortByRows.Size = new System.Drawing.Size(23, 22);
			this.btnTable2SortByRows.Text = "_aF8";
			this.btnTable2SortByRows.Click += new System.EventHandler(btnTable2SortByRows_Click);
			//
			//btnTable2SortByColumns
			//
			this.btnTable2SortByColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2SortByColumns.Image = (System.Drawing.Image)Resources.btnSortByColumns;
			this.btnTable2SortByColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2SortByColumns.Name = "btnTable2SortByColumns";
			this.btnTable2SortByColumns.Size = new System.Drawing.Size(23, 22);
			this.btnTable2SortByColumns.Text = "_aF9";
			this.btnTable2SortByColumns.Click += new System.EventHandler(btnTable2SortByColumns_Click);
			//
			//btnTable2Transpose
			//
			this.btnTable2Transpose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Transpose.Image = (System.Drawing.Image)Resources.btnTranspose;
			this.btnTable2Transpose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Transpose.Name = "btnTable2Transpose";
			this.btnTable2Transpose.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Transpose.Text = "_aShift+Num *";
			this.btnTable2Transpose.Click += new System.EventHandler(btnTable2Transpose_Click);
			//
			//btnTable2SpreadSheet
			//
			this.btnTable2SpreadSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2SpreadSheet.Image = (System.Drawing.Image)Resources.btnSpreadSheet;
			this.btnTable2SpreadSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2SpreadSheet.Name = "btnTable2SpreadSheet";
			this.btnTable2SpreadSheet.Size = new System.Drawing.Size(23, 22);
			this.btnTable2SpreadSheet.Text = "_aShift+F2";
			this.btnTable2SpreadSheet.Click += new System.EventHandler(btnTable2SpreadSheet_Click);
			//
			//ToolStripSeparator12
			//
			this.ToolStripSeparator12.Name = "ToolStripSeparator12";
			this.ToolStripSeparator12.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable2AddRow
			//
			this.btnTable2AddRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2AddRow.Image = (System.Drawing.Image)Resources.btnAddRow;
			this.btnTable2AddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2AddRow.Name = "btnTable2AddRow";
			this.btnTable2AddRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable2AddRow.Text = "ExInsert";
			this.btnTable2AddRow.Click += new System.EventHandler(btnAddRow_Click);
			//
			//btnTable2DeleteRow
			//
			this.btnTable2DeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2DeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnTable2DeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2DeleteRow.Name = "btnTable2DeleteRow";
			this.btnTable2DeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable2DeleteRow.Text = "_aCtrl+Shift+-";
			this.btnTable2DeleteRow.Click += new System.EventHandler(btnDeleteRow_Click);
			//
			//btnTable2Clear
			//
			this.btnTable2Clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Clear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnTable2Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Clear.Name = "btnTable2Clear";
			this.btnTable2Clear.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Clear.Text = "_aShift+Del";
			this.btnTable2Clear.ToolTipText = "N(A)";
			this.btnTable2Clear.Click += new System.EventHandler(btnClear_Click);
			//
			//btnTable2InsertRow
			//
			this.btnTable2InsertRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2InsertRow.Image = (System.Drawing.Image)Resources.btnInsertRow;
			this.btnTable2InsertRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2InsertRow.Name = "btnTable2InsertRow";
			this.btnTable2InsertRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable2InsertRow.Text = "_aF2";
			this.btnTable2InsertRow.ToolTipText = "sI(F)";
			this.btnTable2InsertRow.Click += new System.EventHandler(btnTable2InsertRow_Click);
			//
			//sgrTable2
			//
			this.sgrTable2.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.sgrTable2.Location = new System.Drawing.Point(0, 28);
			this.sgrTable2.Margin = new System.Windows.Forms.Padding(0);
			this.sgrTable2.Name = "sgrTable2";
			this.sgrTable2.Size = new System.Drawing.Size(776, 507);
			this.sgrTable2.TabIndex = 2;
			//
			//tbpTable3
			//
			this.tbpTable3.Controls.Add(this.tbrTable3);
			this.tbpTable3.Controls.Add(this.sgrTable3);
			this.tbpTable3.Location = new System.Drawing.Point(4, 4);
			this.tbpTable3.Name = "tbpTable3";
			this.tbpTable3.Size = new System.Drawing.Size(776, 535);
			this.tbpTable3.TabIndex = 4;
			this.tbpTable3.Text = "table3";
			this.tbpTable3.UseVisualStyleBackColor = true;
			//
			//tbrTable3
			//
			this.tbrTable3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnTable3New,
			this.btnTable3Open,
			this.ToolStripSeparator13,
			this.btnTable3Save,
			this.btnTable3Refresh,
			this.ddbTable3Properties,
			this.ToolStripSeparator14,
			this.btnTable3Cut,
			this.btnTable3Copy,
			this.ToolStripSeparator15,
			this.btnTable3Paste,
			this.btnTable3Delete,
			this.lblTable3,
			this.btnTable3Subtotal,
			this.btnTable3SortByRows,
			this.btnTable3SortByColumns,
			this.btnTable3Transpose,
			this.btnTable3SpreadSheet,
			this.ToolStripSeparator16,
			this.btnTable3AddRow,
			this.btnTable3DeleteRow,
			this.btnTable3Clear,
			this.btnTable3InsertRow });
			this.tbrTable3.Location = new System.Drawing.Point(0, 0);
			this.tbrTable3.Name = "tbrTable3";
			this.tbrTable3.Size = new System.Drawing.Size(776, 25);
			this.tbrTable3.TabIndex = 5;
			this.tbrTable3.Text = "tls1";
			//
			//btnTable3New
			//
			this.btnTable3New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3New.Image = (System.Drawing.Image)Resources.btnNew;
			this.btnTable3New.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3New.Name = "btnTable3New";
			this.btnTable3New.Size = new System.Drawing.Size(23, 22);
			this.btnTable3New.Text = "ExCtrl+N";
			this.btnTable3New.Click += new System.EventHandler(btnNew_Click);
			//
			//btnTable3Open
			//
			this.btnTable3Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Open.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnTable3Open.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Open.Name = "btnTable3Open";
			this.btnTable3Open.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Open.Text = "ExCtrl+O";
			this.btnTable3Open.Click += new System.EventHandler(btnOpen_Click);
			//
			//ToolStripSeparator13
			//
			this.ToolStripSeparator13.Name = "ToolStripSeparator13";
			this.ToolStripSeparator13.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable3Save
			//
			this.btnTable3Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Save.Image = (System.Drawing.Image)Resources.btnSave;
			this.btnTable3Save.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Save.Name = "btnTable3Save";
			this.btnTable3Save.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Save.Text = "ExCtrl+S";
			this.btnTable3Save.Click += new System.EventHandler(btnSave_Click);
			//
			//btnTable3Refresh
			//
			this.btnTable3Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Refresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnTable3Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Refresh.Name = "btnTable3Refresh";
			this.btnTable3Refresh.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Refresh.Text = "ExF5";
			this.btnTable3Refresh.Click += new System.EventHandler(btnRefresh_Click);
			//
			//ddbTable3Properties
			//
			this.ddbTable3Properties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ddbTable3Properties.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuTable3ReserveTableConfiguration,
			this.mnuTable3ReserveTransactionConfiguration,
			this.mnuTable3ResetEntireData });
			this.ddbTable3Properties.Image = (System.Drawing.Image)Resources.btnProperties;
			this.ddbTable3Properties.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddbTable3Properties.Name = "ddbTable3Properties";
			this.ddbTable3Properties.Size = new System.Drawing.Size(29, 22);
			this.ddbTable3Properties.Text = "ExAlt+Enter";
			//
			//mnuTable3ReserveTableConfiguration
			//
			this.mnuTable3ReserveTableConfiguration.Name = "mnuTable3ReserveTableConfiguration";
			this.mnuTable3ReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable3ReserveTableConfiguration.Text = "_aCtrl+F5";
			this.mnuTable3ReserveTableConfiguration.Click += new System.EventHandler(mnuReserveTableConfiguration_Click);
			//
			//mnuTable3ReserveTransactionConfiguration
			//
			this.mnuTable3ReserveTransactionConfiguration.Enabled = false;
			this.mnuTable3ReserveTransactionConfiguration.Name = "mnuTable3ReserveTransactionConfiguration";
			this.mnuTable3ReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable3ReserveTransactionConfiguration.Text = "_aShift+F5";
			this.mnuTable3ReserveTransactionConfiguration.Click += new System.EventHandler(mnuReserveTransactionConfiguration_Click);
			//
			//mnuTable3ResetEntireData
			//
			this.mnuTable3ResetEntireData.Name = "mnuTable3ResetEntireData";
			this.mnuTable3ResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuTable3ResetEntireData.Text = "_aCtrl+Del";
			this.mnuTable3ResetEntireData.Click += new System.EventHandler(mnuResetEntireData_Click);
			//
			//ToolStripSeparator14
			//
			this.ToolStripSeparator14.Name = "ToolStripSeparator14";
			this.ToolStripSeparator14.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable3Cut
			//
			this.btnTable3Cut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Cut.Image = (System.Drawing.Image)Resources.btnCut;
			this.btnTable3Cut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Cut.Name = "btnTable3Cut";
			this.btnTable3Cut.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Cut.Text = "ExCtrl+Del";
			this.btnTable3Cut.Click += new System.EventHandler(btnCut_Click);
			//
			//btnTable3Copy
			//
			this.btnTable3Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Copy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnTable3Copy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Copy.Name = "btnTable3Copy";
			this.btnTable3Copy.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Copy.Text = "ExCtrl+C";
			this.btnTable3Copy.Click += new System.EventHandler(btnCopy_Click);
			//
			//ToolStripSeparator15
			//
			this.ToolStripSeparator15.Name = "ToolStripSeparator15";
			this.ToolStripSeparator15.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable3Paste
			//
			this.btnTable3Paste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Paste.Image = (System.Drawing.Image)Resources.btnPaste;
			this.btnTable3Paste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Paste.Name = "btnTable3Paste";
			this.btnTable3Paste.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Paste.Text = "ExCtrl+V";
			this.btnTable3Paste.Click += new System.EventHandler(btnPaste_Click);
			//
			//btnTable3Delete
			//
			this.btnTable3Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Delete.Image = (System.Drawing.Image)Resources.btnDelete;
			this.btnTable3Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Delete.Name = "btnTable3Delete";
			this.btnTable3Delete.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Delete.Text = "ExDel";
			this.btnTable3Delete.Click += new System.EventHandler(btnDelete_Click);
			//
			//lblTable3
			//
			this.lblTable3.Name = "lblTable3";
			this.lblTable3.Size = new System.Drawing.Size(37, 22);
			this.lblTable3.Text = "table3";
			//
			//btnTable3Subtotal
			//
			this.btnTable3Subtotal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Subtotal.Image = (System.Drawing.Image)Resources.btnSubtotal;
			this.btnTable3Subtotal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Subtotal.Name = "btnTable3Subtotal";
			this.btnTable3Subtotal.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Subtotal.Text = "_aF7";
			this.btnTable3Subtotal.Click += new System.EventHandler(btnTable3Subtotal_Click);
			//
			//btnTable3SortByRows
			//
			this.btnTable3SortByRows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3SortByRows.Image = (System.Drawing.Image)Resources.btnSortByRows;
			this.btnTable3SortByRows.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3SortByRows.Name = "btnTable3SortByRows";
			this.btnTable3SortByRows.Size = new System.Drawing.Size(23, 22);
			this.btnTable3SortByRows.Text = "_aF8";
			this.btnTable3SortByRows.Click += new System.EventHandler(btnTable3SortByRows_Click);
			//
			//btnTable3SortByColumns
			//
			this.btnTable3SortByColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3SortByColumns.Image = (System.Drawing.Image)Resources.btnSortByColumns;
			this.btnTable3SortByColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3SortByColumns.Name = "btnTable3SortByColumns";
			this.btnTable3SortByColumns.Size = new System.Drawing.Size(23, 22);
			this.btnTable3SortByColumns.Text = "_aF9";
			this.btnTable3SortByColumns.Click += new System.EventHandler(btnTable3SortByColumns_Click);
			//
			//btnTable3Transpose
			//
			this.btnTable3Transpose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Transpose.Image = (System.Drawing.Image)Resources.btnTranspose;
			this.btnTable3Transpose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Transpose.Name = "btnTable3Transpose";
			this.btnTable3Transpose.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Transpose.Text = "_aShift+Num *";
			this.btnTable3Transpose.Click += new System.EventHandler(btnTable3Transpose_Click);
			//
			//btnTable3SpreadSheet
			//
			this.btnTable3SpreadSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3SpreadSheet.Image = (System.Drawing.Image)Resources.btnSpreadSheet;
			this.btnTable3SpreadSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3SpreadSheet.Name = "btnTable3SpreadSheet";
			this.btnTable3SpreadSheet.Size = new System.Drawing.Size(23, 22);
			this.btnTable3SpreadSheet.Text = "_aShift+F2";
			this.btnTable3SpreadSheet.Click += new System.EventHandler(btnTable3SpreadSheet_Click);
			//
			//ToolStripSeparator16
			//
			this.ToolStripSeparator16.Name = "ToolStripSeparator16";
			this.ToolStripSeparator16.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable3AddRow
			//
			this.btnTable3AddRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3AddRow.Image = (System.Drawing.Image)Resources.btnAddRow;
			this.btnTable3AddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3AddRow.Name = "btnTable3AddRow";
			this.btnTable3AddRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable3AddRow.Text = "ExInsert";
			this.btnTable3AddRow.Click += new System.EventHandler(btnAddRow_Click);
			//
			//btnTable3DeleteRow
			//
			this.btnTable3DeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3DeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnTable3DeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3DeleteRow.Name = "btnTable3DeleteRow";
			this.btnTable3DeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable3DeleteRow.Text = "_aCtrl+Shift+-";
			this.btnTable3DeleteRow.Click += new System.EventHandler(btnDeleteRow_Click);
			//
			//btnTable3Clear
			//
			this.btnTable3Clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Clear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnTable3Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Clear.Name = "btnTable3Clear";
			this.btnTable3Clear.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Clear.Text = "_aShift+Del";
			this.btnTable3Clear.ToolTipText = "N(A)";
			this.btnTable3Clear.Click += new System.EventHandler(btnClear_Click);
			//
			//btnTable3InsertRow
			//
			this.btnTable3InsertRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3InsertRow.Image = (System.Drawing.Image)Resources.btnInsertRow;
			this.btnTable3InsertRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3InsertRow.Name = "btnTable3InsertRow";
			this.btnTable3InsertRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable3InsertRow.Text = "_aF2";
			this.btnTable3InsertRow.ToolTipText = "sI(F)";
			this.btnTable3InsertRow.Click += new System.EventHandler(btnTable3InsertRow_Click);
			//
			//sgrTable3
			//
			this.sgrTable3.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.sgrTable3.Location = new System.Drawing.Point(0, 25);
			this.sgrTable3.Margin = new System.Windows.Forms.Padding(0);
			this.sgrTable3.Name = "sgrTable3";
			this.sgrTable3.Size = new System.Drawing.Size(776, 510);
			this.sgrTable3.TabIndex = 1;
			//
			//tbpTable4
			//
			this.tbpTable4.Controls.Add(this.tbrTable4);
			this.tbpTable4.Controls.Add(this.sgrTable4);
			this.tbpTable4.Location = new System.Drawing.Point(4, 4);
			this.tbpTable4.Name = "tbpTable4";
			this.tbpTable4.Size = new System.Drawing.Size(776, 535);
			this.tbpTable4.TabIndex = 5;
			this.tbpTable4.Text = "table4";
			this.tbpTable4.UseVisualStyleBackColor = true;
			//
			//tbrTable4
			//
			this.tbrTable4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnTable4New,
			this.btnTable4Open,
			this.ToolStripSeparator17,
			this.btnTable4Save,
			this.btnTable4Refresh,
			this.ddbTable4Properties,
			this.ToolStripSeparator18,
			this.btnTable4Cut,
			this.btnTable4Copy,
			this.ToolStripSeparator19,
			this.btnTable4Paste,
			this.btnTable4Delete,
			this.lblTable4,
			this.btnTable4Subtotal,
			this.btnTable4SortByRows,
			this.btnTable4SortByColumns,
			this.btnTable4Transpose,
			this.btnTable4SpreadSheet,
			this.ToolStripSeparator20,
			this.btnTable4AddRow,
			this.btnTable4DeleteRow,
			this.btnTable4Clear,
			this.btnTable4InsertRow });
			this.tbrTable4.Location = new System.Drawing.Point(0, 0);
			this.tbrTable4.Name = "tbrTable4";
			this.tbrTable4.Size = new System.Drawing.Size(776, 25);
			this.tbrTable4.TabIndex = 5;
			this.tbrTable4.Text = "tls1";
			//
			//btnTable4New
			//
			this.btnTable4New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4New.Image = (System.Drawing.Image)Resources.btnNew;
			this.btnTable4New.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4New.Name = "btnTable4New";
			this.btnTable4New.Size = new System.Drawing.Size(23, 22);
			this.btnTable4New.Text = "ExCtrl+N";
			this.btnTable4New.Click += new System.EventHandler(btnNew_Click);
			//
			//btnTable4Open
			//
			this.btnTable4Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Open.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnTable4Open.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Open.Name = "btnTable4Open";
			this.btnTable4Open.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Open.Text = "ExCtrl+O";
			this.btnTable4Open.Click += new System.EventHandler(btnOpen_Click);
			//
			//ToolStripSeparator17
			//
			this.ToolStripSeparator17.Name = "ToolStripSeparator17";
			this.ToolStripSeparator17.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable4Save
			//
			this.btnTable4Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Save.Image = (System.Drawing.Image)Resources.btnSave;
			this.btnTable4Save.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Save.Name = "btnTable4Save";
			this.btnTable4Save.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Save.Text = "ExCtrl+S";
			this.btnTable4Save.Click += new System.EventHandler(btnSave_Click);
			//
			//btnTable4Refresh
			//
			this.btnTable4Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Refresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnTable4Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Refresh.Name = "btnTable4Refresh";
			this.btnTable4Refresh.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Refresh.Text = "ExF5";
			this.btnTable4Refresh.Click += new System.EventHandler(btnRefresh_Click);
			//
			//ddbTable4Properties
			//
			this.ddbTable4Properties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ddbTable4Properties.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuTable4ReserveTableConfiguration,
			this.mnuTable4ReserveTransactionConfiguration,
			this.mnuTable4ResetEntireData });
			this.ddbTable4Properties.Image = (System.Drawing.Image)Resources.btnProperties;
			this.ddbTable4Properties.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddbTable4Properties.Name = "ddbTable4Properties";
			this.ddbTable4Properties.Size = new System.Drawing.Size(29, 22);
			this.ddbTable4Properties.Text = "ExAlt+Enter";
			//
			//mnuTable4ReserveTableConfiguration
			//
			this.mnuTable4ReserveTableConfiguration.Name = "mnuTable4ReserveTableConfiguration";
			this.mnuTable4ReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable4ReserveTableConfiguration.Text = "_aCtrl+F5";
			this.mnuTable4ReserveTableConfiguration.Click += new System.EventHandler(mnuReserveTableConfiguration_Click);
			//
			//mnuTable4ReserveTransactionConfiguration
			//
			this.mnuTable4ReserveTransactionConfiguration.Enabled = false;
			this.mnuTable4ReserveTransactionConfiguration.Name = "mnuTable4ReserveTransactionConfiguration";
			this.mnuTable4ReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable4ReserveTransactionConfiguration.Text = "_aShift+F5";
			this.mnuTable4ReserveTransactionConfiguration.Click += new System.EventHandler(mnuReserveTransactionConfiguration_Click);
			//
			//mnuTable4ResetEntireData
			//
			this.mnuTable4ResetEntireData.Name = "mnuTable4ResetEntireData";
			this.mnuTable4ResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuTable4ResetEntireData.Text = "_aCtrl+Del";
			this.mnuTable4ResetEntireData.Click += new System.EventHandler(mnuResetEntireData_Click);
			//
			//ToolStripSeparator18
			//
			this.ToolStripSeparator18.Name = "ToolStripSeparator18";
			this.ToolStripSeparator18.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable4Cut
			//
			this.btnTable4Cut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Cut.Image = (System.Drawing.Image)Resources.btnCut;
			this.btnTable4Cut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Cut.Name = "btnTable4Cut";
			this.btnTable4Cut.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Cut.Text = "ExCtrl+Del";
			this.btnTable4Cut.Click += new System.EventHandler(btnCut_Click);
			//
			//btnTable4Copy
			//
			this.btnTable4Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Copy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnTable4Copy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Copy.Name = "btnTable4Copy";
			this.btnTable4Copy.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Copy.Text = "ExCtrl+C";
			this.btnTable4Copy.Click += new System.EventHandler(btnCopy_Click);
			//
			//ToolStripSeparator19
			//
			this.ToolStripSeparator19.Name = "ToolStripSeparator19";
			this.ToolStripSeparator19.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable4Paste
			//
			this.btnTable4Paste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Paste.Image = (System.Drawing.Image)Resources.btnPaste;
			this.btnTable4Paste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Paste.Name = "btnTable4Paste";
			this.btnTable4Paste.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Paste.Text = "ExCtrl+V";
			this.btnTable4Paste.Click += new System.EventHandler(btnPaste_Click);
			//
			//btnTable4Delete
			//
			this.btnTable4Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Delete.Image = (System.Drawing.Image)Resources.btnDelete;
			this.btnTable4Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Delete.Name = "btnTable4Delete";
			this.btnTable4Delete.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Delete.Text = "ExDel";
			this.btnTable4Delete.Click += new System.EventHandler(btnDelete_Click);
			//
			//lblTable4
			//
			this.lblTable4.Name = "lblTable4";
			this.lblTable4.Size = new System.Drawing.Size(30, 22);
			this.lblTable4.Text = "table4";
			//
			//btnTable4Subtotal
			//
			this.btnTable4Subtotal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Subtotal.Image = (System.Drawing.Image)Resources.btnSubtotal;
			this.btnTable4Subtotal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Subtotal.Name = "btnTable4Subtotal";
			this.btnTable4Subtotal.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Subtotal.Text = "_aF7";
			this.btnTable4Subtotal.Click += new System.EventHandler(btnTable4Subtotal_Click);
			//
			//btnTable4SortByRows
			//
			this.btnTable4SortByRows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4SortByRows.Image = (System.Drawing.Image)Resources.btnSortByRows;
			this.btnTable4SortByRows.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4SortByRows.Name = "btnTable4SortByRows";
			this.btnTable4SortByRows.Size = new System.Drawing.Size(23, 22);
			this.btnTable4SortByRows.Text = "_aF8";
			this.btnTable4SortByRows.Click += new System.EventHandler(btnTable4SortByRows_Click);
			//
			//btnTable4SortByColumns
			//
			this.btnTable4SortByColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4SortByColumns.Image = (System.Drawing.Image)Resources.btnSortByColumns;
			this.btnTable4SortByColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4SortByColumns.Name = "btnTable4SortByColumns";
			this.btnTable4SortByColumns.Size = new System.Drawing.Size(23, 22);
			this.btnTable4SortByColumns.Text = "_aF9";
			this.btnTable4SortByColumns.Click += new System.EventHandler(btnTable4SortByColumns_Click);
			//
			//btnTable4Transpose
			//
			this.btnTable4Transpose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Transpose.Image = (System.Drawing.Image)Resources.btnTranspose;
			this.btnTable4Transpose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Transpose.Name = "btnTable4Transpose";
			this.btnTable4Transpose.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Transpose.Text = "_aShift+Num *";
			this.btnTable4Transpose.Click += new System.EventHandler(btnTable4Transpose_Click);
			//
			//btnTable4SpreadSheet
			//
			this.btnTable4SpreadSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4SpreadSheet.Image = (System.Drawing.Image)Resources.btnSpreadSheet;
			this.btnTable4SpreadSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4SpreadSheet.Name = "btnTable4SpreadSheet";
			this.btnTable4SpreadSheet.Size = new System.Drawing.Size(23, 22);
			this.btnTable4SpreadSheet.Text = "_aShift+F2";
			this.btnTable4SpreadSheet.Click += new System.EventHandler(btnTable4SpreadSheet_Click);
			//
			//ToolStripSeparator20
			//
			this.ToolStripSeparator20.Name = "ToolStripSeparator20";
			this.ToolStripSeparator20.Size = new System.Drawing.Size(6, 25);
			//
			//btnTable4AddRow
			//
			this.btnTable4AddRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4AddRow.Image = (System.Drawing.Image)Resources.btnAddRow;
			this.btnTable4AddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4AddRow.Name = "btnTable4AddRow";
			this.btnTable4AddRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable4AddRow.Text = "ExInsert";
			this.btnTable4AddRow.Click += new System.EventHandler(btnAddRow_Click);
			//
			//btnTable4DeleteRow
			//
			this.btnTable4DeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4DeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnTable4DeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4DeleteRow.Name = "btnTable4DeleteRow";
			this.btnTable4DeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable4DeleteRow.Text = "_aCtrl+Shift+-";
			this.btnTable4DeleteRow.Click += new System.EventHandler(btnDeleteRow_Click);
			//
			//btnTable4Clear
			//
			this.btnTable4Clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Clear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnTable4Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Clear.Name = "btnTable4Clear";
			this.btnTable4Clear.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Clear.Text = "_aShift+Del";
			this.btnTable4Clear.ToolTipText = "N(A)";
			this.btnTable4Clear.Click += new System.EventHandler(btnClear_Click);
			//
			//btnTable4InsertRow
			//
			this.btnTable4InsertRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4InsertRow.Image = (System.Drawing.Image)Resources.btnInsertRow;
			this.btnTable4InsertRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4InsertRow.Name = "btnTable4InsertRow";
			this.btnTable4InsertRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable4InsertRow.Text = "_aF2";
			this.btnTable4InsertRow.ToolTipText = "sI(F)";
			this.btnTable4InsertRow.Click += new System.EventHandler(btnTable4InsertRow_Click);
			//
			//sgrTable4
			//
			this.sgrTable4.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.sgrTable4.Location = new System.Drawing.Point(0, 25);
			this.sgrTable4.Margin = new System.Windows.Forms.Padding(0);
			this.sgrTable4.Name = "sgrTable4";
			this.sgrTable4.Size = new System.Drawing.Size(776, 510);
			this.sgrTable4.TabIndex = 1;
			//
			//tbpData
			//
			this.tbpData.Controls.Add(this.tbrData);
			this.tbpData.Controls.Add(this.sgrData);
			this.tbpData.Location = new System.Drawing.Point(4, 4);
			this.tbpData.Name = "tbpData";
			this.tbpData.Size = new System.Drawing.Size(776, 535);
			this.tbpData.TabIndex = 6;
			this.tbpData.Text = "data";
			this.tbpData.UseVisualStyleBackColor = true;
			//
			//tbrData
			//
			this.tbrData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnDataFileNew,
			this.btnDataFileOpen,
			this.ToolStripSeparator21,
			this.btnDataSave,
			this.btnDataRefresh,
			this.ddbDataProperties,
			this.btnDataCut,
			this.btnDataCopy,
			this.btnDataPaste,
			this.btnDataDelete,
			this.lblData,
			this.btnDataSortByColumns,
			this.btnDataTranspose,
			this.btnDataAddRow,
			this.btnDataDeleteRow,
			this.btnDataClear });
			this.tbrData.Location = new System.Drawing.Point(0, 0);
			this.tbrData.Name = "tbrData";
			this.tbrData.Size = new System.Drawing.Size(776, 25);
			this.tbrData.TabIndex = 7;
			this.tbrData.Text = "tls1";
			//
			//btnDataFileNew
			//
			this.btnDataFileNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataFileNew.Image = (System.Drawing.Image)Resources.btnNew;
			this.btnDataFileNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataFileNew.Name = "btnDataFileNew";
			this.btnDataFileNew.Size = new System.Drawing.Size(23, 22);
			this.btnDataFileNew.Text = "ExCtrl+N";
			this.btnDataFileNew.Click += new System.EventHandler(btnNew_Click);
			//
			//btnDataFileOpen
			//
			this.btnDataFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataFileOpen.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnDataFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataFileOpen.Name = "btnDataFileOpen";
			this.btnDataFileOpen.Size = new System.Drawing.Size(23, 22);
			this.btnDataFileOpen.Text = "ExCtrl+O";
			this.btnDataFileOpen.Click += new System.EventHandler(btnOpen_Click);
			//
			//ToolStripSeparator21
			//
			this.ToolStripSeparator21.Name = "ToolStripSeparator21";
			this.ToolStripSeparator21.Size = new System.Drawing.Size(6, 25);
			//
			//btnDataSave
			//
			this.btnDataSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataSave.Image = (System.Drawing.Image)Resources.btnSave;
			this.btnDataSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataSave.Name = "btnDataSave";
			this.btnDataSave.Size = new System.Drawing.Size(23, 22);
			this.btnDataSave.Text = "ExCtrl+S";
			this.btnDataSave.Click += new System.EventHandler(btnSave_Click);
			//
			//btnDataRefresh
			//
			this.btnDataRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataRefresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnDataRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataRefresh.Name = "btnDataRefresh";
			this.btnDataRefresh.Size = new System.Drawing.Size(23, 22);
			this.btnDataRefresh.Text = "ExF5";
			this.btnDataRefresh.Click += new System.EventHandler(btnRefresh_Click);
			//
			//ddbDataProperties
			//
			this.ddbDataProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ddbDataProperties.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuDataReserveTableConfiguration,
			this.mnuDataReserveTransactionConfiguration,
			this.mnuDataResetEntireData });
			this.ddbDataProperties.Image = (System.Drawing.Image)Resources.btnProperties;
			this.ddbDataProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddbDataProperties.Name = "ddbDataProperties";
			this.ddbDataProperties.Size = new System.Drawing.Size(29, 22);
			this.ddbDataProperties.Text = "ExAlt+Enter";
			//
			//mnuDataReserveTableConfiguration
			//
			this.mnuDataReserveTableConfiguration.Name = "mnuDataReserveTableConfiguration";
			this.mnuDataReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuDataReserveTableConfiguration.Text = "_aCtrl+F5";
			this.mnuDataReserveTableConfiguration.Click += new System.EventHandler(mnuReserveTableConfiguration_Click);
			//
			//mnuDataReserveTransactionConfiguration
			//
			this.mnuDataReserveTransactionConfiguration.Enabled = false;
			this.mnuDataReserveTransactionConfiguration.Name = "mnuDataReserveTransactionConfiguration";
			this.mnuDataReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuDataReserveTransactionConfiguration.Text = "_aShift+F5";
			this.mnuDataReserveTransactionConfiguration.Click += new System.EventHandler(mnuReserveTransactionConfiguration_Click);
			//
			//mnuDataResetEntireData
			//
			this.mnuDataResetEntireData.Name = "mnuDataResetEntireData";
			this.mnuDataResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuDataResetEntireData.Text = "_aCtrl+Del";
			this.mnuDataResetEntireData.Click += new System.EventHandler(mnuResetEntireData_Click);
			//
			//btnDataCut
			//
			this.btnDataCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataCut.Image = (System.Drawing.Image)Resources.btnCut;
			this.btnDataCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataCut.Name = "btnDataCut";
			this.btnDataCut.Size = new System.Drawing.Size(23, 22);
			this.btnDataCut.Text = "ExCtrl+Del";
			this.btnDataCut.Click += new System.EventHandler(btnCut_Click);
			//
			//btnDataCopy
			//
			this.btnDataCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataCopy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnDataCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataCopy.Name = "btnDataCopy";
			this.btnDataCopy.Size = new System.Drawing.Size(23, 22);
			this.btnDataCopy.Text = "ExCtrl+C";
			this.btnDataCopy.Click += new System.EventHandler(btnCopy_Click);
			//
			//btnDataPaste
			//
			this.btnDataPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataPaste.Image = (System.Drawing.Image)Resources.btnPaste;
			this.btnDataPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataPaste.Name = "btnDataPaste";
			this.btnDataPaste.Size = new System.Drawing.Size(23, 22);
			this.btnDataPaste.Text = "ExCtrl+V";
			this.btnDataPaste.Click += new System.EventHandler(btnPaste_Click);
			//
			//btnDataDelete
			//
			this.btnDataDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataDelete.Image = (System.Drawing.Image)Resources.btnDelete;
			this.btnDataDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataDelete.Name = "btnDataDelete";
			this.btnDataDelete.Size = new System.Drawing.Size(23, 22);
			this.btnDataDelete.Text = "ExDel";
			this.btnDataDelete.Click += new System.EventHandler(btnDelete_Click);
			//
			//lblData
			//
			this.lblData.Name = "lblData";
			this.lblData.Size = new System.Drawing.Size(48, 22);
			this.lblData.Text = "data";
			//
			//btnDataSortByColumns
			//
			this.btnDataSortByColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataSortByColumns.Image = (System.Drawing.Image)Resources.btnSortByColumns;
			this.btnDataSortByColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataSortByColumns.Name = "btnDataSortByColumns";
			this.btnDataSortByColumns.Size = new System.Drawing.Size(23, 22);
			this.btnDataSortByColumns.Text = "_aF9";
			this.btnDataSortByColumns.Click += new System.EventHandler(btnDataSortByColumns_Click);
			//
			//btnDataTranspose
			//
			this.btnDataTranspose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataTranspose.Image = (System.Drawing.Image)Resources.btnTranspose;
			this.btnDataTranspose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataTranspose.Name = "btnDataTranspose";
			this.btnDataTranspose.Size = new System.Drawing.Size(23, 22);
			this.btnDataTranspose.Text = "_aShift+Num *";
			//
			//btnDataAddRow
			//
			this.btnDataAddRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataAddRow.Image = (System.Drawing.Image)Resources.btnAddRow;
			this.btnDataAddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataAddRow.Name = "btnDataAddRow";
			this.btnDataAddRow.Size = new System.Drawing.Size(23, 22);
			this.btnDataAddRow.Text = "ExInsert";
			this.btnDataAddRow.Click += new System.EventHandler(btnAddRow_Click);
			//
			//btnDataDeleteRow
			//
			this.btnDataDeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataDeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnDataDeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataDeleteRow.Name = "btnDataDeleteRow";
			this.btnDataDeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnDataDeleteRow.Text = "_aCtrl+Shift+-";
			this.btnDataDeleteRow.Click += new System.EventHandler(btnDeleteRow_Click);
			//
			//btnDataClear
			//
			this.btnDataClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataClear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnDataClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataClear.Name = "btnDataClear";
			this.btnDataClear.Size = new System.Drawing.Size(23, 22);
			this.btnDataClear.Text = "_aShift+Del";
			this.btnDataClear.ToolTipText = "N(A)";
			this.btnDataClear.Click += new System.EventHandler(btnClear_Click);
			//
			//ToolStripSeparator22
			//
			this.ToolStripSeparator22.Name = "ToolStripSeparator22";
			this.ToolStripSeparator22.Size = new System.Drawing.Size(6, 25);
			//
			//ToolStripSeparator23
			//
			this.ToolStripSeparator23.Name = "ToolStripSeparator23";
			this.ToolStripSeparator23.Size = new System.Drawing.Size(6, 25);
			//
			//ToolStripSeparator24
			//
			this.ToolStripSeparator24.Name = "ToolStripSeparator24";
			this.ToolStripSeparator24.Size = new System.Drawing.Size(6, 25);
			//
			//sgrData
			//
			this.sgrData.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.sgrData.Location = new System.Drawing.Point(0, 28);
			this.sgrData.Margin = new System.Windows.Forms.Padding(0);
			this.sgrData.Name = "sgrData";
			this.sgrData.ReadOnly = true;
			this.sgrData.Size = new System.Drawing.Size(776, 507);
			this.sgrData.TabIndex = 6;
			//
			//tbpOutput
			//
			this.tbpOutput.Controls.Add(this.tbrOutput);
			this.tbpOutput.Controls.Add(this.sgrOutput);
			this.tbpOutput.Location = new System.Drawing.Point(4, 4);
			this.tbpOutput.Margin = new System.Windows.Forms.Padding(0);
			this.tbpOutput.Name = "tbpOutput";
			this.tbpOutput.Size = new System.Drawing.Size(776, 535);
			this.tbpOutput.TabIndex = 6;
			this.tbpOutput.Text = "output";
			this.tbpOutput.ToolTipText = "output";
			this.tbpOutput.UseVisualStyleBackColor = true;
			//
			//tbrOutput
			//
			this.tbrOutput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnOutputFileNew,
			this.btnOutputFileOpen,
			this.btnOutputSave,
			this.btnOutputRefresh,
			this.ddbOutputProperties,
			this.btnOutputCut,
			this.btnOutputCopy,
			this.btnOutputPaste,
			this.btnOutputDelete,
			this.lblOutput,
			this.btnOutputSortByColumns,
			this.btnOutputTranspose,
			this.btnOutputAddRow,
			this.btnOutputDeleteRow,
			this.btnOutputClear });
			this.tbrOutput.Location = new System.Drawing.Point(0, 0);
			this.tbrOutput.Name = "tbrOutput";
			this.tbrOutput.Size = new System.Drawing.Size(776, 25);
			this.tbrOutput.TabIndex = 7;
			this.tbrOutput.Text = "output";
			//
			//btnOutputFileNew
			//
			this.btnOutputFileNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputFileNew.Image = (System.Drawing.Image)Resources.btnNew;
			this.btnOutputFileNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputFileNew.Name = "btnOutputFileNew";
			this.btnOutputFileNew.Size = new System.Drawing.Size(23, 22);
			this.btnOutputFileNew.Text = "ExCtrl+N";
			this.btnOutputFileNew.Click += new System.EventHandler(btnNew_Click);
			//
			//btnOutputFileOpen
			//
			this.btnOutputFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputFileOpen.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnOutputFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputFileOpen.Name = "btnOutputFileOpen";
			this.btnOutputFileOpen.Size = new System.Drawing.Size(23, 22);
			this.btnOutputFileOpen.Text = "ExCtrl+O";
			this.btnOutputFileOpen.Click += new System.EventHandler(btnOpen_Click);
			//
			//btnOutputSave
			//
			this.btnOutputSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputSave.Image = (System.Drawing.Image)Resources.btnSave;
			this.btnOutputSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputSave.Name = "btnOutputSave";
			this.btnOutputSave.Size = new System.Drawing.Size(23, 22);
			this.btnOutputSave.Text = "ExCtrl+S";
			this.btnOutputSave.Click += new System.EventHandler(btnSave_Click);
			//
			//btnOutputRefresh
			//
			this.btnOutputRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputRefresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnOutputRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputRefresh.Name = "btnOutputRefresh";
			this.btnOutputRefresh.Size = new System.Drawing.Size(23, 22);
			this.btnOutputRefresh.Text = "ExF5";
			this.btnOutputRefresh.Click += new System.EventHandler(btnRefresh_Click);
			//
			//ddbOutputProperties
			//
			this.ddbOutputProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ddbOutputProperties.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuOutputReserveTableConfiguration,
			this.mnuOutputReserveTransactionConfiguration,
			this.mnuOutputResetEntireData });
			this.ddbOutputProperties.Image = (System.Drawing.Image)Resources.btnProperties;
			this.ddbOutputProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddbOutputProperties.Name = "ddbOutputProperties";
			this.ddbOutputProperties.Size = new System.Drawing.Size(29, 22);
			this.ddbOutputProperties.Text = "ExAlt+Enter";
			//
			//mnuOutputReserveTableConfiguration
			//
			this.mnuOutputReserveTableConfiguration.Name = "mnuOutputReserveTableConfiguration";
			this.mnuOutputReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuOutputReserveTableConfiguration.Text = "_aCtrl+F5";
			this.mnuOutputReserveTableConfiguration.Click += new System.EventHandler(mnuReserveTableConfiguration_Click);
			//
			//mnuOutputReserveTransactionConfiguration
			//
			this.mnuOutputReserveTransactionConfiguration.Enabled = false;
			this.mnuOutputReserveTransactionConfiguration.Name = "mnuOutputReserveTransactionConfiguration";
			this.mnuOutputReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuOutputReserveTransactionConfiguration.Text = "_aShift+F5";
			this.mnuOutputReserveTransactionConfiguration.Click += new System.EventHandler(mnuReserveTransactionConfiguration_Click);
			//
			//mnuOutputResetEntireData
			//
			this.mnuOutputResetEntireData.Name = "mnuOutputResetEntireData";
			this.mnuOutputResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuOutputResetEntireData.Text = "_aCtrl+Del";
			this.mnuOutputResetEntireData.Click += new System.EventHandler(mnuResetEntireData_Click);
			//
			//btnOutputCut
			//
			this.btnOutputCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputCut.Image = (System.Drawing.Image)Resources.btnCut;
			this.btnOutputCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputCut.Name = "btnOutputCut";
			this.btnOutputCut.Size = new System.Drawing.Size(23, 22);
			this.btnOutputCut.Text = "ExCtrl+Del";
			this.btnOutputCut.Click += new System.EventHandler(btnCut_Click);
			//
			//btnOutputCopy
			//
			this.btnOutputCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputCopy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnOutputCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputCopy.Name = "btnOutputCopy";
			this.btnOutputCopy.Size = new System.Drawing.Size(23, 22);
			this.btnOutputCopy.Text = "ExCtrl+C";
			this.btnOutputCopy.Click += new System.EventHandler(btnCopy_Click);
			//
			//btnOutputPaste
			//
			this.btnOutputPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputPaste.Image = (System.Drawing.Image)Resources.btnPaste;
			this.btnOutputPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputPaste.Name = "btnOutputPaste";
			this.btnOutputPaste.Size = new System.Drawing.Size(23, 22);
			this.btnOutputPaste.Text = "ExCtrl+V";
			//
			//btnOutputDelete
			//
			this.btnOutputDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputDelete.Image = (System.Drawing.Image)Resources.btnDelete;
			this.btnOutputDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputDelete.Name = "btnOutputDelete";
			this.btnOutputDelete.Size = new System.Drawing.Size(23, 22);
			this.btnOutputDelete.Text = "ExDel";
			//
			//lblOutput
			//
			this.lblOutput.Name = "lblOutput";
			this.lblOutput.Size = new System.Drawing.Size(35, 22);
			this.lblOutput.Text = "output";
			//
			//btnOutputSortByColumns
			//
			this.btnOutputSortByColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputSortByColumns.Image = (System.Drawing.Image)Resources.btnSortByColumns;
			this.btnOutputSortByColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputSortByColumns.Name = "btnOutputSortByColumns";
			this.btnOutputSortByColumns.Size = new System.Drawing.Size(23, 22);
			this.btnOutputSortByColumns.Text = "_aF9";
			this.btnOutputSortByColumns.Click += new System.EventHandler(btnOutputSortByColumns_Click);
			//
			//btnOutputTranspose
			//
			this.btnOutputTranspose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputTranspose.Image = (System.Drawing.Image)Resources.btnTranspose;
			this.btnOutputTranspose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputTranspose.Name = "btnOutputTranspose";
			this.btnOutputTranspose.Size = new System.Drawing.Size(23, 22);
			this.btnOutputTranspose.Text = "_aShift+Num *";
			this.btnOutputTranspose.Click += new System.EventHandler(btnOutputTranspose_Click);
			//
			//btnOutputAddRow
			//
			this.btnOutputAddRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputAddRow.Image = (System.Drawing.Image)Resources.btnAddRow;
			this.btnOutputAddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputAddRow.Name = "btnOutputAddRow";
			this.btnOutputAddRow.Size = new System.Drawing.Size(23, 22);
			this.btnOutputAddRow.Text = "ExInsert";
			this.btnOutputAddRow.Click += new System.EventHandler(btnAddRow_Click);
			//
			//btnOutputDeleteRow
			//
			this.btnOutputDeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputDeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnOutputDeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputDeleteRow.Name = "btnOutputDeleteRow";
			this.btnOutputDeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnOutputDeleteRow.Text = "_aCtrl+Shift+-";
			this.btnOutputDeleteRow.Click += new System.EventHandler(btnDeleteRow_Click);
			//
			//btnOutputClear
			//
			this.btnOutputClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputClear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnOutputClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputClear.Name = "btnOutputClear";
			this.btnOutputClear.Size = new System.Drawing.Size(23, 22);
			this.btnOutputClear.Text = "_aShift+Del";
			this.btnOutputClear.ToolTipText = "N(A)";
			this.btnOutputClear.Click += new System.EventHandler(btnClear_Click);
			//
			//sgrOutput
			//
			this.sgrOutput.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.sgrOutput.Location = new System.Drawing.Point(0, 25);
			this.sgrOutput.Margin = new System.Windows.Forms.Padding(0);
			this.sgrOutput.Name = "sgrOutput";
			this.sgrOutput.ReadOnly = true;
			this.sgrOutput.Size = new System.Drawing.Size(776, 510);
			this.sgrOutput.TabIndex = 4;
			//
			//tbpDesign
			//
			this.tbpDesign.Controls.Add(this.tbrDesign);
			this.tbpDesign.Controls.Add(this.pgrDesign);
			this.tbpDesign.Location = new System.Drawing.Point(4, 4);
			this.tbpDesign.Name = "tbpDesign";
			this.tbpDesign.Padding = new System.Windows.Forms.Padding(3);
			this.tbpDesign.Size = new System.Drawing.Size(776, 535);
			this.tbpDesign.TabIndex = 8;
			this.tbpDesign.Text = "design";
			this.tbpDesign.UseVisualStyleBackColor = true;
			//
			//tbrDesign
			//
			this.tbrDesign.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnDesignFileNew,
			this.btnDesignFileOpen,
			this.ToolStripSeparator25,
			this.btnDesignSave,
			this.btnDesignRefresh,
			this.ddbDesignProperties,
			this.btnDesignCut,
			this.btnDesignCopy,
			this.btnDesignPaste,
			this.btnDesignDelete,
			this.lblDesign,
			this.btnDesignAddRow,
			this.btnDesignDeleteRow,
			this.btnDesignClear });
			this.tbrDesign.Location = new System.Drawing.Point(3, 3);
			this.tbrDesign.Name = "tbrDesign";
			this.tbrDesign.Size = new System.Drawing.Size(770, 25);
			this.tbrDesign.TabIndex = 1;
			this.tbrDesign.Text = "design";
			//
			//btnDesignFileNew
			//
			this.btnDesignFileNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignFileNew.Image = (System.Drawing.Image)Resources.btnNew;
			this.btnDesignFileNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignFileNew.Name = "btnDesignFileNew";
			this.btnDesignFileNew.Size = new System.Drawing.Size(23, 22);
			this.btnDesignFileNew.Text = "ExCtrl+N";
			this.btnDesignFileNew.Click += new System.EventHandler(btnNew_Click);
			//
			//btnDesignFileOpen
			//
			this.btnDesignFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignFileOpen.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnDesignFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignFileOpen.Name = "btnDesignFileOpen";
			this.btnDesignFileOpen.Size = new System.Drawing.Size(23, 22);
			this.btnDesignFileOpen.Text = "ExCtrl+O";
			this.btnDesignFileOpen.Click += new System.EventHandler(btnOpen_Click);
			//
			//ToolStripSeparator25
			//
			this.ToolStripSeparator25.Name = "ToolStripSeparator25";
			this.ToolStripSeparator25.Size = new System.Drawing.Size(6, 25);
			//
			//btnDesignSave
			//
			this.btnDesignSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignSave.Image = (System.Drawing.Image)Resources.btnSave;
			this.btnDesignSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignSave.Name = "btnDesignSave";
			this.btnDesignSave.Size = new System.Drawing.Size(23, 22);
			this.btnDesignSave.Text = "ExCtrl+S";
			this.btnDesignSave.Click += new System.EventHandler(btnSave_Click);
			//
			//btnDesignRefresh
			//
			this.btnDesignRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignRefresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnDesignRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignRefresh.Name = "btnDesignRefresh";
			this.btnDesignRefresh.Size = new System.Drawing.Size(23, 22);
			this.btnDesignRefresh.Text = "ExF5";
			this.btnDesignRefresh.Click += new System.EventHandler(btnRefresh_Click);
			//
			//ddbDesignProperties
			//
			this.ddbDesignProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ddbDesignProperties.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuDesignReserveTableConfiguration,
			this.mnuDesignReserveTransactionConfiguration,
			this.mnuDesignResetEntireData });
			this.ddbDesignProperties.Image = (System.Drawing.Image)Resources.btnProperties;
			this.ddbDesignProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddbDesignProperties.Name = "ddbDesignProperties";
			this.ddbDesignProperties.Size = new System.Drawing.Size(29, 22);
			this.ddbDesignProperties.Text = "ExAlt+Enter";
			//
			//mnuDesignReserveTableConfiguration
			//
			this.mnuDesignReserveTableConfiguration.Name = "mnuDesignReserveTableConfiguration";
			this.mnuDesignReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuDesignReserveTableConfiguration.Text = "_aCtrl+F5";
			//
			//mnuDesignReserveTransactionConfiguration
			//
			this.mnuDesignReserveTransactionConfiguration.Enabled = false;
			this.mnuDesignReserveTransactionConfiguration.Name = "mnuDesignReserveTransactionConfiguration";
			this.mnuDesignReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuDesignReserveTransactionConfiguration.Text = "_aShift+F5";
			//
			//mnuDesignResetEntireData
			//
			this.mnuDesignResetEntireData.Name = "mnuDesignResetEntireData";
			this.mnuDesignResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuDesignResetEntireData.Text = "_aCtrl+Del";
			//
			//btnDesignCut
			//
			this.btnDesignCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignCut.Image = (System.Drawing.Image)Resources.btnCut;
			this.btnDesignCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignCut.Name = "btnDesignCut";
			this.btnDesignCut.Size = new System.Drawing.Size(23, 22);
			this.btnDesignCut.Text = "ExCtrl+Del";
			this.btnDesignCut.Click += new System.EventHandler(btnCut_Click);
			//
			//btnDesignCopy
			//
			this.btnDesignCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignCopy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnDesignCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignCopy.Name = "btnDesignCopy";
			this.btnDesignCopy.Size = new System.Drawing.Size(23, 22);
			this.btnDesignCopy.Text = "ExCtrl+C";
			this.btnDesignCopy.Click += new System.EventHandler(btnCopy_Click);
			//
			//btnDesignPaste
			//
			this.btnDesignPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignPaste.Image = (System.Drawing.Image)Resources.btnPaste;
			this.btnDesignPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignPaste.Name = "btnDesignPaste";
			this.btnDesignPaste.Size = new System.Drawing.Size(23, 22);
			this.btnDesignPaste.Text = "ExCtrl+V";
			this.btnDesignPaste.Click += new System.EventHandler(btnPaste_Click);
			//
			//btnDesignDelete
			//
			this.btnDesignDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignDelete.Image = (System.Drawing.Image)Resources.btnDelete;
			this.btnDesignDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignDelete.Name = "btnDesignDelete";
			this.btnDesignDelete.Size = new System.Drawing.Size(23, 22);
			this.btnDesignDelete.Text = "ExDel";
			this.btnDesignDelete.Click += new System.EventHandler(btnDelete_Click);
			//
			//lblDesign
			//
			this.lblDesign.Name = "lblDesign";
			this.lblDesign.Size = new System.Drawing.Size(60, 22);
			this.lblDesign.Text = "design";
			//
			//btnDesignAddRow
			//
			this.btnDesignAddRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignAddRow.Image = (System.Drawing.Image)Resources.btnAddRow;
			this.btnDesignAddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignAddRow.Name = "btnDesignAddRow";
			this.btnDesignAddRow.Size = new System.Drawing.Size(23, 22);
			this.btnDesignAddRow.Text = "ExInsert";
			this.btnDesignAddRow.Click += new System.EventHandler(btnAddRow_Click);
			//
			//btnDesignDeleteRow
			//
			this.btnDesignDeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignDeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnDesignDeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignDeleteRow.Name = "btnDesignDeleteRow";
			this.btnDesignDeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnDesignDeleteRow.Text = "_aCtrl+Shift+-";
			this.btnDesignDeleteRow.Click += new System.EventHandler(btnDeleteRow_Click);
			//
			//btnDesignClear
			//
			this.btnDesignClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignClear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnDesignClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignClear.Name = "btnDesignClear";
			this.btnDesignClear.Size = new System.Drawing.Size(23, 22);
			this.btnDesignClear.Text = "_aShift+Del";
			this.btnDesignClear.ToolTipText = "N(A)";
			this.btnDesignClear.Click += new System.EventHandler(btnClear_Click);
			//
			//pgrDesign
			//
			this.pgrDesign.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			this.pgrDesign.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.pgrDesign.Location = new System.Drawing.Point(0, 28);
			this.pgrDesign.Name = "pgrDesign";
			this.pgrDesign.Size = new System.Drawing.Size(770, 501);
			this.pgrDesign.TabIndex = 0;
			this.pgrDesign.ToolbarVisible = false;
			//
			//frmSystem
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 561);
			this.Controls.Add(this.tbcMain);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MinimumSize = new System.Drawing.Size(320, 240);
			this.Name = "frmSystem";
			this.Text = "v";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmQuestionary_FormClosed);
			this.Load += new System.EventHandler(frmQuestionary_Load);
			this.tbcMain.ResumeLayout(false);
			this.tbpSystem.ResumeLayout(false);
			this.tbpSystem.PerformLayout();
			this.tbrSystem.ResumeLayout(false);
			this.tbrSystem.PerformLayout();
			this.tbpTable1.ResumeLayout(false);
			this.tbpTable1.PerformLayout();
			this.tbrTable1.ResumeLayout(false);
			this.tbrTable1.PerformLayout();
			this.tbpTable2.ResumeLayout(false);
			this.tbpTable2.PerformLayout();
			this.tbrTable2.ResumeLayout(false);
			this.tbrTable2.PerformLayout();
			this.tbpTable3.ResumeLayout(false);
			this.tbpTable3.PerformLayout();
			this.tbrTable3.ResumeLayout(false);
			this.tbrTable3.PerformLayout();
			this.tbpTable4.ResumeLayout(false);
			this.tbpTable4.PerformLayout();
			this.tbrTable4.ResumeLayout(false);
			this.tbrTable4.PerformLayout();
			this.tbpData.ResumeLayout(false);
			this.tbpData.PerformLayout();
			this.tbrData.ResumeLayout(false);
			this.tbrData.PerformLayout();
			this.tbpOutput.ResumeLayout(false);
			this.tbpOutput.PerformLayout();
			this.tbrOutput.ResumeLayout(false);
			this.tbrOutput.PerformLayout();
			this.tbpDesign.ResumeLayout(false);
			this.tbpDesign.PerformLayout();
			this.tbrDesign.ResumeLayout(false);
			this.tbrDesign.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
