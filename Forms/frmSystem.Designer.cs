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
		// The layout below is built under its own names; each of them stands for the field that
		// frmSystem.cs declares, so InitializeComponent creates the declared fields.
		private System.Windows.Forms.TabControl tbcMain { get => tabControl1; set => tabControl1 = value; }
		private System.Windows.Forms.TabPage tbpTable1 { get => tabPage1; set => tabPage1 = value; }
		private System.Windows.Forms.TabPage tbpTable2 { get => tabPage2; set => tabPage2 = value; }
		private System.Windows.Forms.TabPage tbpSystem { get => tabPage3; set => tabPage3 = value; }
		private System.Windows.Forms.TabPage tbpTable3 { get => tabPage4; set => tabPage4 = value; }
		private System.Windows.Forms.TabPage tbpTable4 { get => tabPage5; set => tabPage5 = value; }
		private System.Windows.Forms.TabPage tbpData { get => tabPage6; set => tabPage6 = value; }
		private System.Windows.Forms.TabPage tbpDesign { get => tabPage7; set => tabPage7 = value; }
		private System.Windows.Forms.TabPage tbpOutput { get => tabPage8; set => tabPage8 = value; }
		private System.Windows.Forms.ToolStrip tbrTable1 { get => toolStrip1; set => toolStrip1 = value; }
		private System.Windows.Forms.ToolStrip tbrTable2 { get => toolStrip2; set => toolStrip2 = value; }
		private System.Windows.Forms.ToolStrip tbrTable3 { get => toolStrip3; set => toolStrip3 = value; }
		private System.Windows.Forms.ToolStrip tbrTable4 { get => toolStrip4; set => toolStrip4 = value; }
		private System.Windows.Forms.ToolStrip tbrSystem { get => toolStrip5; set => toolStrip5 = value; }
		private System.Windows.Forms.ToolStrip tbrData { get => toolStrip6; set => toolStrip6 = value; }
		private System.Windows.Forms.ToolStrip tbrOutput { get => toolStrip7; set => toolStrip7 = value; }
		private System.Windows.Forms.ToolStrip tbrDesign { get => toolStrip8; set => toolStrip8 = value; }
		private SourceGrid.DataGrid sgrTable1 { get => dataGrid1; set => dataGrid1 = value; }
		private SourceGrid.DataGrid sgrTable2 { get => dataGrid2; set => dataGrid2 = value; }
		private SourceGrid.DataGrid sgrTable3 { get => dataGrid3; set => dataGrid3 = value; }
		private SourceGrid.DataGrid sgrTable4 { get => dataGrid4; set => dataGrid4 = value; }
		private SourceGrid.DataGrid sgrData { get => dataGrid5; set => dataGrid5 = value; }
		private SourceGrid.DataGrid sgrOutput { get => dataGrid6; set => dataGrid6 = value; }
		private System.Windows.Forms.PropertyGrid pgrSystem { get => propertyGrid1; set => propertyGrid1 = value; }
		private System.Windows.Forms.PropertyGrid pgrDesign { get => propertyGrid2; set => propertyGrid2 = value; }
		private System.Windows.Forms.ToolStripLabel lblTable1 { get => toolStripLabel1; set => toolStripLabel1 = value; }
		private System.Windows.Forms.ToolStripLabel lblTable2 { get => toolStripLabel2; set => toolStripLabel2 = value; }
		private System.Windows.Forms.ToolStripLabel lblTable3 { get => toolStripLabel3; set => toolStripLabel3 = value; }
		private System.Windows.Forms.ToolStripLabel lblTable4 { get => toolStripLabel4; set => toolStripLabel4 = value; }
		private System.Windows.Forms.ToolStripLabel lblSystem { get => toolStripLabel5; set => toolStripLabel5 = value; }
		private System.Windows.Forms.ToolStripLabel lblData { get => toolStripLabel6; set => toolStripLabel6 = value; }
		private System.Windows.Forms.ToolStripLabel lblOutput { get => toolStripLabel7; set => toolStripLabel7 = value; }
		private System.Windows.Forms.ToolStripLabel lblDesign { get => toolStripLabel8; set => toolStripLabel8 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1 { get => toolStripSeparator17; set => toolStripSeparator17 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2 { get => toolStripSeparator18; set => toolStripSeparator18 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator3 { get => toolStripSeparator19; set => toolStripSeparator19 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator4 { get => toolStripSeparator20; set => toolStripSeparator20 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator5 { get => toolStripSeparator1; set => toolStripSeparator1 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator6 { get => toolStripSeparator2; set => toolStripSeparator2 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator7 { get => toolStripSeparator3; set => toolStripSeparator3 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator8 { get => toolStripSeparator4; set => toolStripSeparator4 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator9 { get => toolStripSeparator5; set => toolStripSeparator5 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator10 { get => toolStripSeparator6; set => toolStripSeparator6 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator11 { get => toolStripSeparator7; set => toolStripSeparator7 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator12 { get => toolStripSeparator8; set => toolStripSeparator8 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator13 { get => toolStripSeparator9; set => toolStripSeparator9 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator14 { get => toolStripSeparator10; set => toolStripSeparator10 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator15 { get => toolStripSeparator11; set => toolStripSeparator11 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator16 { get => toolStripSeparator12; set => toolStripSeparator12 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator17 { get => toolStripSeparator13; set => toolStripSeparator13 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator18 { get => toolStripSeparator14; set => toolStripSeparator14 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator19 { get => toolStripSeparator15; set => toolStripSeparator15 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator20 { get => toolStripSeparator16; set => toolStripSeparator16 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator21 { get => toolStripSeparator21; set => toolStripSeparator21 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator22 { get => toolStripSeparator22; set => toolStripSeparator22 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator23 { get => toolStripSeparator23; set => toolStripSeparator23 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator24 { get => toolStripSeparator24; set => toolStripSeparator24 = value; }
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator25 { get => toolStripSeparator25; set => toolStripSeparator25 = value; }
		private System.Windows.Forms.ToolStripDropDownButton ddbDataProperties { get => toolStripDropDownButton1; set => toolStripDropDownButton1 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuDataReserveTableConfiguration { get => toolStripMenuItem1; set => toolStripMenuItem1 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuDataReserveTransactionConfiguration { get => toolStripMenuItem2; set => toolStripMenuItem2 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuDataResetEntireData { get => toolStripMenuItem3; set => toolStripMenuItem3 = value; }
		private System.Windows.Forms.ToolStripDropDownButton ddbTable1Properties { get => toolStripDropDownButton2; set => toolStripDropDownButton2 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuTable1ReserveTableConfiguration { get => toolStripMenuItem4; set => toolStripMenuItem4 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuTable1ReserveTransactionConfiguration { get => toolStripMenuItem5; set => toolStripMenuItem5 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuTable1ResetEntireData { get => toolStripMenuItem6; set => toolStripMenuItem6 = value; }
		private System.Windows.Forms.ToolStripDropDownButton ddbTable2Properties { get => toolStripDropDownButton3; set => toolStripDropDownButton3 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuTable2ReserveTableConfiguration { get => toolStripMenuItem7; set => toolStripMenuItem7 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuTable2ReserveTransactionConfiguration { get => toolStripMenuItem8; set => toolStripMenuItem8 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuTable2ResetEntireData { get => toolStripMenuItem9; set => toolStripMenuItem9 = value; }
		private System.Windows.Forms.ToolStripDropDownButton ddbTable3Properties { get => toolStripDropDownButton4; set => toolStripDropDownButton4 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuTable3ReserveTableConfiguration { get => toolStripMenuItem10; set => toolStripMenuItem10 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuTable3ReserveTransactionConfiguration { get => toolStripMenuItem11; set => toolStripMenuItem11 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuTable3ResetEntireData { get => toolStripMenuItem12; set => toolStripMenuItem12 = value; }
		private System.Windows.Forms.ToolStripDropDownButton ddbTable4Properties { get => toolStripDropDownButton5; set => toolStripDropDownButton5 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuTable4ReserveTableConfiguration { get => toolStripMenuItem13; set => toolStripMenuItem13 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuTable4ReserveTransactionConfiguration { get => toolStripMenuItem14; set => toolStripMenuItem14 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuTable4ResetEntireData { get => toolStripMenuItem15; set => toolStripMenuItem15 = value; }
		private System.Windows.Forms.ToolStripDropDownButton ddbSystemProperties { get => toolStripDropDownButton6; set => toolStripDropDownButton6 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuSystemReserveTableConfiguration { get => toolStripMenuItem16; set => toolStripMenuItem16 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuSystemReserveTransactionConfiguration { get => toolStripMenuItem17; set => toolStripMenuItem17 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuSystemResetEntireData { get => toolStripMenuItem18; set => toolStripMenuItem18 = value; }
		private System.Windows.Forms.ToolStripDropDownButton ddbSystemOptions { get => toolStripDropDownButton7; set => toolStripDropDownButton7 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuSystemOption1 { get => toolStripMenuItem19; set => toolStripMenuItem19 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuSystemOption2 { get => toolStripMenuItem20; set => toolStripMenuItem20 = value; }
		private System.Windows.Forms.ToolStripDropDownButton ddbOutputProperties { get => toolStripDropDownButton8; set => toolStripDropDownButton8 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuOutputReserveTableConfiguration { get => toolStripMenuItem21; set => toolStripMenuItem21 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuOutputReserveTransactionConfiguration { get => toolStripMenuItem22; set => toolStripMenuItem22 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuOutputResetEntireData { get => toolStripMenuItem23; set => toolStripMenuItem23 = value; }
		private System.Windows.Forms.ToolStripDropDownButton ddbDesignProperties { get => toolStripDropDownButton9; set => toolStripDropDownButton9 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuDesignReserveTableConfiguration { get => toolStripMenuItem24; set => toolStripMenuItem24 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuDesignReserveTransactionConfiguration { get => toolStripMenuItem25; set => toolStripMenuItem25 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuDesignResetEntireData { get => toolStripMenuItem26; set => toolStripMenuItem26 = value; }
		private System.Windows.Forms.ToolStripButton btnSystemNew { get => toolStripButton1; set => toolStripButton1 = value; }
		private System.Windows.Forms.ToolStripButton btnSystemOpen { get => toolStripButton2; set => toolStripButton2 = value; }
		private System.Windows.Forms.ToolStripButton btnSystemSave { get => toolStripButton3; set => toolStripButton3 = value; }
		private System.Windows.Forms.ToolStripButton btnSystemRefresh { get => toolStripButton4; set => toolStripButton4 = value; }
		private System.Windows.Forms.ToolStripButton btnSystemCut { get => toolStripButton5; set => toolStripButton5 = value; }
		private System.Windows.Forms.ToolStripButton btnSystemCopy { get => toolStripButton6; set => toolStripButton6 = value; }
		private System.Windows.Forms.ToolStripButton btnSystemPaste { get => toolStripButton7; set => toolStripButton7 = value; }
		private System.Windows.Forms.ToolStripButton btnSystemDelete { get => toolStripButton8; set => toolStripButton8 = value; }
		private System.Windows.Forms.ToolStripButton btnSystemAddRow { get => toolStripButton9; set => toolStripButton9 = value; }
		private System.Windows.Forms.ToolStripButton btnSystemDeleteRow { get => toolStripButton10; set => toolStripButton10 = value; }
		private System.Windows.Forms.ToolStripButton btnSystemClear { get => toolStripButton11; set => toolStripButton11 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1New { get => toolStripButton12; set => toolStripButton12 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1Open { get => toolStripButton13; set => toolStripButton13 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1Save { get => toolStripButton14; set => toolStripButton14 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1Refresh { get => toolStripButton15; set => toolStripButton15 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1Cut { get => toolStripButton16; set => toolStripButton16 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1Copy { get => toolStripButton17; set => toolStripButton17 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1Paste { get => toolStripButton18; set => toolStripButton18 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1Delete { get => toolStripButton19; set => toolStripButton19 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1Subtotal { get => toolStripButton20; set => toolStripButton20 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1SortByRows { get => toolStripButton21; set => toolStripButton21 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1SortByColumns { get => toolStripButton22; set => toolStripButton22 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1Transpose { get => toolStripButton23; set => toolStripButton23 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1SpreadSheet { get => toolStripButton24; set => toolStripButton24 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1AddRow { get => toolStripButton25; set => toolStripButton25 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1DeleteRow { get => toolStripButton26; set => toolStripButton26 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1Clear { get => toolStripButton27; set => toolStripButton27 = value; }
		private System.Windows.Forms.ToolStripButton btnTable1InsertRow { get => toolStripButton28; set => toolStripButton28 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2New { get => toolStripButton29; set => toolStripButton29 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2Open { get => toolStripButton30; set => toolStripButton30 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2Save { get => toolStripButton31; set => toolStripButton31 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2Refresh { get => toolStripButton32; set => toolStripButton32 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2Cut { get => toolStripButton33; set => toolStripButton33 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2Copy { get => toolStripButton34; set => toolStripButton34 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2Paste { get => toolStripButton35; set => toolStripButton35 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2Delete { get => toolStripButton36; set => toolStripButton36 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2Subtotal { get => toolStripButton37; set => toolStripButton37 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2SortByRows { get => toolStripButton38; set => toolStripButton38 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2SortByColumns { get => toolStripButton39; set => toolStripButton39 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2Transpose { get => toolStripButton40; set => toolStripButton40 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2SpreadSheet { get => toolStripButton41; set => toolStripButton41 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2AddRow { get => toolStripButton42; set => toolStripButton42 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2DeleteRow { get => toolStripButton43; set => toolStripButton43 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2Clear { get => toolStripButton44; set => toolStripButton44 = value; }
		private System.Windows.Forms.ToolStripButton btnTable2InsertRow { get => toolStripButton45; set => toolStripButton45 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3New { get => toolStripButton46; set => toolStripButton46 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3Open { get => toolStripButton47; set => toolStripButton47 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3Save { get => toolStripButton48; set => toolStripButton48 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3Refresh { get => toolStripButton49; set => toolStripButton49 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3Cut { get => toolStripButton50; set => toolStripButton50 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3Copy { get => toolStripButton51; set => toolStripButton51 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3Paste { get => toolStripButton52; set => toolStripButton52 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3Delete { get => toolStripButton53; set => toolStripButton53 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3Subtotal { get => toolStripButton54; set => toolStripButton54 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3SortByRows { get => toolStripButton55; set => toolStripButton55 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3SortByColumns { get => toolStripButton56; set => toolStripButton56 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3Transpose { get => toolStripButton57; set => toolStripButton57 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3SpreadSheet { get => toolStripButton58; set => toolStripButton58 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3AddRow { get => toolStripButton59; set => toolStripButton59 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3DeleteRow { get => toolStripButton60; set => toolStripButton60 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3Clear { get => toolStripButton61; set => toolStripButton61 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3InsertRow { get => toolStripButton62; set => toolStripButton62 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4New { get => toolStripButton63; set => toolStripButton63 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4Open { get => toolStripButton64; set => toolStripButton64 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4Save { get => toolStripButton65; set => toolStripButton65 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4Refresh { get => toolStripButton66; set => toolStripButton66 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4Cut { get => toolStripButton67; set => toolStripButton67 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4Copy { get => toolStripButton68; set => toolStripButton68 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4Paste { get => toolStripButton69; set => toolStripButton69 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4Delete { get => toolStripButton70; set => toolStripButton70 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4Subtotal { get => toolStripButton71; set => toolStripButton71 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4SortByRows { get => toolStripButton72; set => toolStripButton72 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4SortByColumns { get => toolStripButton73; set => toolStripButton73 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4Transpose { get => toolStripButton74; set => toolStripButton74 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4SpreadSheet { get => toolStripButton75; set => toolStripButton75 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4AddRow { get => toolStripButton76; set => toolStripButton76 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4DeleteRow { get => toolStripButton77; set => toolStripButton77 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4Clear { get => toolStripButton78; set => toolStripButton78 = value; }
		private System.Windows.Forms.ToolStripButton btnTable4InsertRow { get => toolStripButton79; set => toolStripButton79 = value; }
		private System.Windows.Forms.ToolStripButton btnDataFileNew { get => toolStripButton80; set => toolStripButton80 = value; }
		private System.Windows.Forms.ToolStripButton btnDataFileOpen { get => toolStripButton81; set => toolStripButton81 = value; }
		private System.Windows.Forms.ToolStripButton btnDataSave { get => toolStripButton82; set => toolStripButton82 = value; }
		private System.Windows.Forms.ToolStripButton btnDataRefresh { get => toolStripButton83; set => toolStripButton83 = value; }
		private System.Windows.Forms.ToolStripButton btnDataCut { get => toolStripButton84; set => toolStripButton84 = value; }
		private System.Windows.Forms.ToolStripButton btnDataCopy { get => toolStripButton85; set => toolStripButton85 = value; }
		private System.Windows.Forms.ToolStripButton btnDataPaste { get => toolStripButton86; set => toolStripButton86 = value; }
		private System.Windows.Forms.ToolStripButton btnDataDelete { get => toolStripButton87; set => toolStripButton87 = value; }
		private System.Windows.Forms.ToolStripButton btnDataSortByColumns { get => toolStripButton88; set => toolStripButton88 = value; }
		private System.Windows.Forms.ToolStripButton btnDataTranspose { get => toolStripButton89; set => toolStripButton89 = value; }
		private System.Windows.Forms.ToolStripButton btnDataAddRow { get => toolStripButton90; set => toolStripButton90 = value; }
		private System.Windows.Forms.ToolStripButton btnDataDeleteRow { get => toolStripButton91; set => toolStripButton91 = value; }
		private System.Windows.Forms.ToolStripButton btnDataClear { get => toolStripButton92; set => toolStripButton92 = value; }
		private System.Windows.Forms.ToolStripButton btnOutputFileNew { get => toolStripButton93; set => toolStripButton93 = value; }
		private System.Windows.Forms.ToolStripButton btnOutputFileOpen { get => toolStripButton94; set => toolStripButton94 = value; }
		private System.Windows.Forms.ToolStripButton btnOutputSave { get => toolStripButton95; set => toolStripButton95 = value; }
		private System.Windows.Forms.ToolStripButton btnOutputRefresh { get => toolStripButton96; set => toolStripButton96 = value; }
		private System.Windows.Forms.ToolStripButton btnOutputCut { get => toolStripButton97; set => toolStripButton97 = value; }
		private System.Windows.Forms.ToolStripButton btnOutputCopy { get => toolStripButton98; set => toolStripButton98 = value; }
		private System.Windows.Forms.ToolStripButton btnOutputPaste { get => toolStripButton99; set => toolStripButton99 = value; }
		private System.Windows.Forms.ToolStripButton btnOutputDelete { get => toolStripButton100; set => toolStripButton100 = value; }
		private System.Windows.Forms.ToolStripButton btnOutputSortByColumns { get => toolStripButton101; set => toolStripButton101 = value; }
		private System.Windows.Forms.ToolStripButton btnOutputTranspose { get => toolStripButton102; set => toolStripButton102 = value; }
		private System.Windows.Forms.ToolStripButton btnOutputAddRow { get => toolStripButton103; set => toolStripButton103 = value; }
		private System.Windows.Forms.ToolStripButton btnOutputDeleteRow { get => toolStripButton104; set => toolStripButton104 = value; }
		private System.Windows.Forms.ToolStripButton btnOutputClear { get => toolStripButton105; set => toolStripButton105 = value; }
		private System.Windows.Forms.ToolStripButton btnDesignFileNew { get => toolStripButton106; set => toolStripButton106 = value; }
		private System.Windows.Forms.ToolStripButton btnDesignFileOpen { get => toolStripButton107; set => toolStripButton107 = value; }
		private System.Windows.Forms.ToolStripButton btnDesignSave { get => toolStripButton108; set => toolStripButton108 = value; }
		private System.Windows.Forms.ToolStripButton btnDesignRefresh { get => toolStripButton109; set => toolStripButton109 = value; }
		private System.Windows.Forms.ToolStripButton btnDesignCut { get => toolStripButton110; set => toolStripButton110 = value; }
		private System.Windows.Forms.ToolStripButton btnDesignCopy { get => toolStripButton111; set => toolStripButton111 = value; }
		private System.Windows.Forms.ToolStripButton btnDesignPaste { get => toolStripButton112; set => toolStripButton112 = value; }
		private System.Windows.Forms.ToolStripButton btnDesignDelete { get => toolStripButton113; set => toolStripButton113 = value; }
		private System.Windows.Forms.ToolStripButton btnDesignAddRow { get => toolStripButton114; set => toolStripButton114 = value; }
		private System.Windows.Forms.ToolStripButton btnDesignDeleteRow { get => toolStripButton115; set => toolStripButton115 = value; }
		private System.Windows.Forms.ToolStripButton btnDesignClear { get => toolStripButton116; set => toolStripButton116 = value; }
		private System.Windows.Forms.ToolStripButton btnTable3Edit { get => toolStripButton117; set => toolStripButton117 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuSystemOption3 { get => toolStripMenuItem27; set => toolStripMenuItem27 = value; }
		private System.Windows.Forms.ToolStripMenuItem mnuSystemOption4 { get => toolStripMenuItem28; set => toolStripMenuItem28 = value; }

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
			this.mnuSystemOption3 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSystemOption4 = new System.Windows.Forms.ToolStripMenuItem();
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
			this.sgrTable1 = new SourceGrid.DataGrid();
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
			this.sgrTable2 = new SourceGrid.DataGrid();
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
			this.btnTable3Edit = new System.Windows.Forms.ToolStripButton();
			this.btnTable3SpreadSheet = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTable3AddRow = new System.Windows.Forms.ToolStripButton();
			this.btnTable3DeleteRow = new System.Windows.Forms.ToolStripButton();
			this.btnTable3Clear = new System.Windows.Forms.ToolStripButton();
			this.btnTable3InsertRow = new System.Windows.Forms.ToolStripButton();
			this.sgrTable3 = new SourceGrid.DataGrid();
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
			this.sgrTable4 = new SourceGrid.DataGrid();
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
			this.sgrData = new SourceGrid.DataGrid();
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
			this.sgrOutput = new SourceGrid.DataGrid();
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
			this.btnSystemNew.Text = "Download from RadioReference";
			this.btnSystemNew.Click += new System.EventHandler(OnDownloadClick);
			//
			//btnSystemOpen
			//
			this.btnSystemOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemOpen.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnSystemOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemOpen.Name = "btnSystemOpen";
			this.btnSystemOpen.Size = new System.Drawing.Size(23, 22);
			this.btnSystemOpen.Text = "Import an XML file";
			this.btnSystemOpen.Click += new System.EventHandler(OnImportClick);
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
			this.btnSystemSave.Text = "Export XML";
			this.btnSystemSave.Click += new System.EventHandler(OnExportXmlClick);
			//
			//btnSystemRefresh
			//
			this.btnSystemRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemRefresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnSystemRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemRefresh.Name = "btnSystemRefresh";
			this.btnSystemRefresh.Size = new System.Drawing.Size(23, 22);
			this.btnSystemRefresh.Text = "Browse on RadioReference";
			this.btnSystemRefresh.Click += new System.EventHandler(OnBrowseClick);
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
			this.ddbSystemProperties.Text = "Export";
			//
			//mnuSystemReserveTableConfiguration
			//
			this.mnuSystemReserveTableConfiguration.Name = "mnuSystemReserveTableConfiguration";
			this.mnuSystemReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuSystemReserveTableConfiguration.Text = "Export Excel";
			this.mnuSystemReserveTableConfiguration.Click += new System.EventHandler(OnExportExcelClick);
			//
			//mnuSystemReserveTransactionConfiguration
			//
			this.mnuSystemReserveTransactionConfiguration.Enabled = false;
			this.mnuSystemReserveTransactionConfiguration.Name = "mnuSystemReserveTransactionConfiguration";
			this.mnuSystemReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuSystemReserveTransactionConfiguration.Text = "Reset";
			this.mnuSystemReserveTransactionConfiguration.Click += new System.EventHandler(OnResetClick);
			//
			//mnuSystemResetEntireData
			//
			this.mnuSystemResetEntireData.Name = "mnuSystemResetEntireData";
			this.mnuSystemResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuSystemResetEntireData.Text = "Export PDF";
			this.mnuSystemResetEntireData.Click += new System.EventHandler(OnExportPdfClick);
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
			this.btnSystemCut.Text = "Consolidate into another system";
			this.btnSystemCut.Click += new System.EventHandler(OnConsolidateClick);
			//
			//btnSystemCopy
			//
			this.btnSystemCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemCopy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnSystemCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemCopy.Name = "btnSystemCopy";
			this.btnSystemCopy.Size = new System.Drawing.Size(23, 22);
			this.btnSystemCopy.Text = "Delegate";
			this.btnSystemCopy.Click += new System.EventHandler(OnDelegateClick);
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
			this.btnSystemPaste.Text = "SmartX";
			this.btnSystemPaste.Click += new System.EventHandler(OnSmartXClick);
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
			this.btnSystemDelete.Text = "Reindex history";
			this.btnSystemDelete.Click += new System.EventHandler(OnReindexClick);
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
			this.btnSystemAddRow.Text = "Update offsets";
			this.btnSystemAddRow.Click += new System.EventHandler(OnUpdateOffsetsClick);
			//
			//btnSystemDeleteRow
			//
			this.btnSystemDeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemDeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnSystemDeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemDeleteRow.Name = "btnSystemDeleteRow";
			this.btnSystemDeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnSystemDeleteRow.Text = "Journal metadata";
			this.btnSystemDeleteRow.Click += new System.EventHandler(OnJournalMetadataClick);
			//
			//ddbSystemOptions
			//
			this.ddbSystemOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ddbSystemOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuSystemOption1,
			this.mnuSystemOption3,
			this.mnuSystemOption4,
			this.mnuSystemOption2 });
			this.ddbSystemOptions.Image = (System.Drawing.Image)Resources.btnOptions;
			this.ddbSystemOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ddbSystemOptions.Name = "ddbSystemOptions";
			this.ddbSystemOptions.Size = new System.Drawing.Size(29, 22);
			this.ddbSystemOptions.Text = "Options";
			//
			//mnuSystemOption1
			//
			this.mnuSystemOption1.Image = (System.Drawing.Image)Resources.btnOptions;
			this.mnuSystemOption1.Name = "mnuSystemOption1";
			this.mnuSystemOption1.Size = new System.Drawing.Size(156, 22);
			this.mnuSystemOption1.Text = "Color words";
			this.mnuSystemOption1.Click += new System.EventHandler(OnColorWordsClick);
			//
			//mnuSystemOption3
			//
			this.mnuSystemOption3.Image = (System.Drawing.Image)Resources.btnOptions;
			this.mnuSystemOption3.Name = "mnuSystemOption3";
			this.mnuSystemOption3.Size = new System.Drawing.Size(156, 22);
			this.mnuSystemOption3.Text = "Upload";
			this.mnuSystemOption3.Click += new System.EventHandler(OnUploadClick);
			//
			//mnuSystemOption4
			//
			this.mnuSystemOption4.Image = (System.Drawing.Image)Resources.btnOptions;
			this.mnuSystemOption4.Name = "mnuSystemOption4";
			this.mnuSystemOption4.Size = new System.Drawing.Size(156, 22);
			this.mnuSystemOption4.Text = "Open delegate log";
			this.mnuSystemOption4.Click += new System.EventHandler(OnDelegateLogClick);
			//
			//mnuSystemOption2
			//
			this.mnuSystemOption2.Image = (System.Drawing.Image)Resources.btnOptions;
			this.mnuSystemOption2.Name = "mnuSystemOption2";
			this.mnuSystemOption2.Size = new System.Drawing.Size(156, 22);
			this.mnuSystemOption2.Text = "About";
			this.mnuSystemOption2.Click += new System.EventHandler(OnAboutClick);
			//
			//btnSystemClear
			//
			this.btnSystemClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSystemClear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnSystemClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSystemClear.Name = "btnSystemClear";
			this.btnSystemClear.Size = new System.Drawing.Size(23, 22);
			this.btnSystemClear.Text = "Show the journal";
			this.btnSystemClear.ToolTipText = "Show the journal";
			this.btnSystemClear.Click += new System.EventHandler(frmSystem_ShowJournal);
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
			this.tbpTable1.Text = "Users";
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
			this.btnTable1New.Text = "Show or hide the users";
			this.btnTable1New.Click += new System.EventHandler(OnToggleUsersClick);
			//
			//btnTable1Open
			//
			this.btnTable1Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Open.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnTable1Open.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Open.Name = "btnTable1Open";
			this.btnTable1Open.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Open.Text = "Import an XML file";
			this.btnTable1Open.Click += new System.EventHandler(OnImportClick);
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
			this.btnTable1Save.Text = "Export XML";
			this.btnTable1Save.Click += new System.EventHandler(OnExportXmlClick);
			//
			//btnTable1Refresh
			//
			this.btnTable1Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Refresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnTable1Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Refresh.Name = "btnTable1Refresh";
			this.btnTable1Refresh.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Refresh.Text = "Browse on RadioReference";
			this.btnTable1Refresh.Click += new System.EventHandler(OnBrowseClick);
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
			this.ddbTable1Properties.Text = "Export";
			//
			//mnuTable1ReserveTableConfiguration
			//
			this.mnuTable1ReserveTableConfiguration.Name = "mnuTable1ReserveTableConfiguration";
			this.mnuTable1ReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable1ReserveTableConfiguration.Text = "Export Excel";
			this.mnuTable1ReserveTableConfiguration.Click += new System.EventHandler(OnExportExcelClick);
			//
			//mnuTable1ReserveTransactionConfiguration
			//
			this.mnuTable1ReserveTransactionConfiguration.Enabled = false;
			this.mnuTable1ReserveTransactionConfiguration.Name = "mnuTable1ReserveTransactionConfiguration";
			this.mnuTable1ReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable1ReserveTransactionConfiguration.Text = "Reset";
			this.mnuTable1ReserveTransactionConfiguration.Click += new System.EventHandler(OnResetClick);
			//
			//mnuTable1ResetEntireData
			//
			this.mnuTable1ResetEntireData.Name = "mnuTable1ResetEntireData";
			this.mnuTable1ResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuTable1ResetEntireData.Text = "Export PDF";
			this.mnuTable1ResetEntireData.Click += new System.EventHandler(OnExportPdfClick);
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
			this.btnTable1Cut.Text = "Consolidate into another system";
			this.btnTable1Cut.Click += new System.EventHandler(OnConsolidateClick);
			//
			//btnTable1Copy
			//
			this.btnTable1Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Copy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnTable1Copy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Copy.Name = "btnTable1Copy";
			this.btnTable1Copy.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Copy.Text = "Delegate";
			this.btnTable1Copy.Click += new System.EventHandler(OnDelegateClick);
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
			this.btnTable1Paste.Text = "SmartX";
			this.btnTable1Paste.Click += new System.EventHandler(OnSmartXClick);
			//
			//btnTable1Delete
			//
			this.btnTable1Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Delete.Image = (System.Drawing.Image)Resources.btnDelete;
			this.btnTable1Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Delete.Name = "btnTable1Delete";
			this.btnTable1Delete.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Delete.Text = "Reindex history";
			this.btnTable1Delete.Click += new System.EventHandler(OnReindexClick);
			//
			//lblTable1
			//
			this.lblTable1.Name = "lblTable1";
			this.lblTable1.Size = new System.Drawing.Size(51, 22);
			this.lblTable1.Text = "Users";
			//
			//btnTable1Subtotal
			//
			this.btnTable1Subtotal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Subtotal.Image = (System.Drawing.Image)Resources.btnSubtotal;
			this.btnTable1Subtotal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Subtotal.Name = "btnTable1Subtotal";
			this.btnTable1Subtotal.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Subtotal.Text = "Download from RadioReference";
			this.btnTable1Subtotal.Click += new System.EventHandler(OnDownloadClick);
			//
			//btnTable1SortByRows
			//
			this.btnTable1SortByRows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1SortByRows.Image = (System.Drawing.Image)Resources.btnSortByRows;
			this.btnTable1SortByRows.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1SortByRows.Name = "btnTable1SortByRows";
			this.btnTable1SortByRows.Size = new System.Drawing.Size(23, 22);
			this.btnTable1SortByRows.Text = "New user";
			this.btnTable1SortByRows.Click += new System.EventHandler(frmSystem_NewUser);
			//
			//btnTable1SortByColumns
			//
			this.btnTable1SortByColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1SortByColumns.Image = (System.Drawing.Image)Resources.btnSortByColumns;
			this.btnTable1SortByColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1SortByColumns.Name = "btnTable1SortByColumns";
			this.btnTable1SortByColumns.Size = new System.Drawing.Size(23, 22);
			this.btnTable1SortByColumns.Text = "Duplicate users under new numbers";
			this.btnTable1SortByColumns.Click += new System.EventHandler(frmSystem_AddUser);
			//
			//btnTable1Transpose
			//
			this.btnTable1Transpose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Transpose.Image = (System.Drawing.Image)Resources.btnTranspose;
			this.btnTable1Transpose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Transpose.Name = "btnTable1Transpose";
			this.btnTable1Transpose.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Transpose.Text = "Copy users to the end";
			this.btnTable1Transpose.Click += new System.EventHandler(OnCopyUsersClick);
			//
			//btnTable1SpreadSheet
			//
			this.btnTable1SpreadSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1SpreadSheet.Image = (System.Drawing.Image)Resources.btnSpreadSheet;
			this.btnTable1SpreadSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1SpreadSheet.Name = "btnTable1SpreadSheet";
			this.btnTable1SpreadSheet.Size = new System.Drawing.Size(23, 22);
			this.btnTable1SpreadSheet.Text = "Open users";
			this.btnTable1SpreadSheet.Click += new System.EventHandler(frmSystem_OpenUser);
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
			this.btnTable1AddRow.Text = "Reset user hit counters";
			this.btnTable1AddRow.Click += new System.EventHandler(OnResetUserHitsClick);
			//
			//btnTable1DeleteRow
			//
			this.btnTable1DeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1DeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnTable1DeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1DeleteRow.Name = "btnTable1DeleteRow";
			this.btnTable1DeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable1DeleteRow.Text = "Update offsets";
			this.btnTable1DeleteRow.Click += new System.EventHandler(OnUpdateOffsetsClick);
			//
			//btnTable1Clear
			//
			this.btnTable1Clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1Clear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnTable1Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1Clear.Name = "btnTable1Clear";
			this.btnTable1Clear.Size = new System.Drawing.Size(23, 22);
			this.btnTable1Clear.Text = "Show the journal";
			this.btnTable1Clear.ToolTipText = "Show the journal";
			this.btnTable1Clear.Click += new System.EventHandler(frmSystem_ShowJournal);
			//
			//btnTable1InsertRow
			//
			this.btnTable1InsertRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable1InsertRow.Image = (System.Drawing.Image)Resources.btnInsertRow;
			this.btnTable1InsertRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable1InsertRow.Name = "btnTable1InsertRow";
			this.btnTable1InsertRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable1InsertRow.Text = "Journal metadata";
			this.btnTable1InsertRow.ToolTipText = "Journal metadata";
			this.btnTable1InsertRow.Click += new System.EventHandler(OnJournalMetadataClick);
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
			this.tbpTable2.Text = "Groups";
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
			this.btnTable2New.Text = "Download from RadioReference";
			this.btnTable2New.Click += new System.EventHandler(OnDownloadClick);
			//
			//btnTable2Open
			//
			this.btnTable2Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Open.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnTable2Open.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Open.Name = "btnTable2Open";
			this.btnTable2Open.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Open.Text = "Import an XML file";
			this.btnTable2Open.Click += new System.EventHandler(OnImportClick);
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
			this.btnTable2Save.Text = "Export XML";
			this.btnTable2Save.Click += new System.EventHandler(OnExportXmlClick);
			//
			//btnTable2Refresh
			//
			this.btnTable2Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Refresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnTable2Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Refresh.Name = "btnTable2Refresh";
			this.btnTable2Refresh.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Refresh.Text = "Browse on RadioReference";
			this.btnTable2Refresh.Click += new System.EventHandler(OnBrowseClick);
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
			this.ddbTable2Properties.Text = "Export";
			//
			//mnuTable2ReserveTableConfiguration
			//
			this.mnuTable2ReserveTableConfiguration.Name = "mnuTable2ReserveTableConfiguration";
			this.mnuTable2ReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable2ReserveTableConfiguration.Text = "Export Excel";
			this.mnuTable2ReserveTableConfiguration.Click += new System.EventHandler(OnExportExcelClick);
			//
			//mnuTable2ReserveTransactionConfiguration
			//
			this.mnuTable2ReserveTransactionConfiguration.Enabled = false;
			this.mnuTable2ReserveTransactionConfiguration.Name = "mnuTable2ReserveTransactionConfiguration";
			this.mnuTable2ReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable2ReserveTransactionConfiguration.Text = "Reset";
			this.mnuTable2ReserveTransactionConfiguration.Click += new System.EventHandler(OnResetClick);
			//
			//mnuTable2ResetEntireData
			//
			this.mnuTable2ResetEntireData.Name = "mnuTable2ResetEntireData";
			this.mnuTable2ResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuTable2ResetEntireData.Text = "Export PDF";
			this.mnuTable2ResetEntireData.Click += new System.EventHandler(OnExportPdfClick);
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
			this.btnTable2Cut.Text = "Consolidate into another system";
			this.btnTable2Cut.Click += new System.EventHandler(OnConsolidateClick);
			//
			//btnTable2Copy
			//
			this.btnTable2Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Copy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnTable2Copy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Copy.Name = "btnTable2Copy";
			this.btnTable2Copy.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Copy.Text = "Delegate";
			this.btnTable2Copy.Click += new System.EventHandler(OnDelegateClick);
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
			this.btnTable2Paste.Text = "SmartX";
			this.btnTable2Paste.Click += new System.EventHandler(OnSmartXClick);
			//
			//btnTable2Delete
			//
			this.btnTable2Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Delete.Image = (System.Drawing.Image)Resources.btnDelete;
			this.btnTable2Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Delete.Name = "btnTable2Delete";
			this.btnTable2Delete.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Delete.Text = "Reindex history";
			this.btnTable2Delete.Click += new System.EventHandler(OnReindexClick);
			//
			//lblTable2
			//
			this.lblTable2.Name = "lblTable2";
			this.lblTable2.Size = new System.Drawing.Size(26, 22);
			this.lblTable2.Text = "Groups";
			//
			//btnTable2Subtotal
			//
			this.btnTable2Subtotal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Subtotal.Image = (System.Drawing.Image)Resources.btnSubtotal;
			this.btnTable2Subtotal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Subtotal.Name = "btnTable2Subtotal";
			this.btnTable2Subtotal.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Subtotal.Text = "Show or hide the groups";
			this.btnTable2Subtotal.Click += new System.EventHandler(OnToggleGroupsClick);
			//
			//btnTable2SortByRows
			//
			this.btnTable2SortByRows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2SortByRows.Image = (System.Drawing.Image)Resources.btnSortByRows;
			this.btnTable2SortByRows.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2SortByRows.Name = "btnTable2SortByRows";
			this.btnTable2SortByRows.Size = new System.Drawing.Size(23, 22);
			this.btnTable2SortByRows.Text = "New group";
			this.btnTable2SortByRows.Click += new System.EventHandler(frmSystem_NewGroup);
			//
			//btnTable2SortByColumns
			//
			this.btnTable2SortByColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2SortByColumns.Image = (System.Drawing.Image)Resources.btnSortByColumns;
			this.btnTable2SortByColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2SortByColumns.Name = "btnTable2SortByColumns";
			this.btnTable2SortByColumns.Size = new System.Drawing.Size(23, 22);
			this.btnTable2SortByColumns.Text = "Duplicate groups under new numbers";
			this.btnTable2SortByColumns.Click += new System.EventHandler(frmSystem_AddGroup);
			//
			//btnTable2Transpose
			//
			this.btnTable2Transpose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Transpose.Image = (System.Drawing.Image)Resources.btnTranspose;
			this.btnTable2Transpose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Transpose.Name = "btnTable2Transpose";
			this.btnTable2Transpose.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Transpose.Text = "Copy groups to the end";
			this.btnTable2Transpose.Click += new System.EventHandler(frmSystem_CopyGroup);
			//
			//btnTable2SpreadSheet
			//
			this.btnTable2SpreadSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2SpreadSheet.Image = (System.Drawing.Image)Resources.btnSpreadSheet;
			this.btnTable2SpreadSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2SpreadSheet.Name = "btnTable2SpreadSheet";
			this.btnTable2SpreadSheet.Size = new System.Drawing.Size(23, 22);
			this.btnTable2SpreadSheet.Text = "Open groups";
			this.btnTable2SpreadSheet.Click += new System.EventHandler(frmSystem_OpenGroup);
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
			this.btnTable2AddRow.Text = "Reset group hit counters";
			this.btnTable2AddRow.Click += new System.EventHandler(OnResetGroupHitsClick);
			//
			//btnTable2DeleteRow
			//
			this.btnTable2DeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2DeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnTable2DeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2DeleteRow.Name = "btnTable2DeleteRow";
			this.btnTable2DeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable2DeleteRow.Text = "Update offsets";
			this.btnTable2DeleteRow.Click += new System.EventHandler(OnUpdateOffsetsClick);
			//
			//btnTable2Clear
			//
			this.btnTable2Clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2Clear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnTable2Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2Clear.Name = "btnTable2Clear";
			this.btnTable2Clear.Size = new System.Drawing.Size(23, 22);
			this.btnTable2Clear.Text = "Show the journal";
			this.btnTable2Clear.ToolTipText = "Show the journal";
			this.btnTable2Clear.Click += new System.EventHandler(frmSystem_ShowJournal);
			//
			//btnTable2InsertRow
			//
			this.btnTable2InsertRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable2InsertRow.Image = (System.Drawing.Image)Resources.btnInsertRow;
			this.btnTable2InsertRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable2InsertRow.Name = "btnTable2InsertRow";
			this.btnTable2InsertRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable2InsertRow.Text = "Journal metadata";
			this.btnTable2InsertRow.ToolTipText = "Journal metadata";
			this.btnTable2InsertRow.Click += new System.EventHandler(OnJournalMetadataClick);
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
			this.tbpTable3.Text = "Sites";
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
			this.btnTable3Edit,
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
			this.btnTable3New.Text = "Download from RadioReference";
			this.btnTable3New.Click += new System.EventHandler(OnDownloadClick);
			//
			//btnTable3Open
			//
			this.btnTable3Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Open.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnTable3Open.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Open.Name = "btnTable3Open";
			this.btnTable3Open.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Open.Text = "Import an XML file";
			this.btnTable3Open.Click += new System.EventHandler(OnImportClick);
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
			this.btnTable3Save.Text = "Export XML";
			this.btnTable3Save.Click += new System.EventHandler(OnExportXmlClick);
			//
			//btnTable3Refresh
			//
			this.btnTable3Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Refresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnTable3Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Refresh.Name = "btnTable3Refresh";
			this.btnTable3Refresh.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Refresh.Text = "Browse on RadioReference";
			this.btnTable3Refresh.Click += new System.EventHandler(OnBrowseClick);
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
			this.ddbTable3Properties.Text = "Export";
			//
			//mnuTable3ReserveTableConfiguration
			//
			this.mnuTable3ReserveTableConfiguration.Name = "mnuTable3ReserveTableConfiguration";
			this.mnuTable3ReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable3ReserveTableConfiguration.Text = "Export Excel";
			this.mnuTable3ReserveTableConfiguration.Click += new System.EventHandler(OnExportExcelClick);
			//
			//mnuTable3ReserveTransactionConfiguration
			//
			this.mnuTable3ReserveTransactionConfiguration.Enabled = false;
			this.mnuTable3ReserveTransactionConfiguration.Name = "mnuTable3ReserveTransactionConfiguration";
			this.mnuTable3ReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable3ReserveTransactionConfiguration.Text = "Reset";
			this.mnuTable3ReserveTransactionConfiguration.Click += new System.EventHandler(OnResetClick);
			//
			//mnuTable3ResetEntireData
			//
			this.mnuTable3ResetEntireData.Name = "mnuTable3ResetEntireData";
			this.mnuTable3ResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuTable3ResetEntireData.Text = "Export PDF";
			this.mnuTable3ResetEntireData.Click += new System.EventHandler(OnExportPdfClick);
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
			this.btnTable3Cut.Text = "Consolidate into another system";
			this.btnTable3Cut.Click += new System.EventHandler(OnConsolidateClick);
			//
			//btnTable3Copy
			//
			this.btnTable3Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Copy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnTable3Copy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Copy.Name = "btnTable3Copy";
			this.btnTable3Copy.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Copy.Text = "Delegate";
			this.btnTable3Copy.Click += new System.EventHandler(OnDelegateClick);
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
			this.btnTable3Paste.Text = "SmartX";
			this.btnTable3Paste.Click += new System.EventHandler(OnSmartXClick);
			//
			//btnTable3Delete
			//
			this.btnTable3Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Delete.Image = (System.Drawing.Image)Resources.btnDelete;
			this.btnTable3Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Delete.Name = "btnTable3Delete";
			this.btnTable3Delete.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Delete.Text = "Reindex history";
			this.btnTable3Delete.Click += new System.EventHandler(OnReindexClick);
			//
			//lblTable3
			//
			this.lblTable3.Name = "lblTable3";
			this.lblTable3.Size = new System.Drawing.Size(37, 22);
			this.lblTable3.Text = "Sites";
			//
			//btnTable3Subtotal
			//
			this.btnTable3Subtotal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Subtotal.Image = (System.Drawing.Image)Resources.btnSubtotal;
			this.btnTable3Subtotal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Subtotal.Name = "btnTable3Subtotal";
			this.btnTable3Subtotal.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Subtotal.Text = "Show or hide the sites";
			this.btnTable3Subtotal.Click += new System.EventHandler(OnToggleSitesClick);
			//
			//btnTable3SortByRows
			//
			this.btnTable3SortByRows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3SortByRows.Image = (System.Drawing.Image)Resources.btnSortByRows;
			this.btnTable3SortByRows.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3SortByRows.Name = "btnTable3SortByRows";
			this.btnTable3SortByRows.Size = new System.Drawing.Size(23, 22);
			this.btnTable3SortByRows.Text = "New site";
			this.btnTable3SortByRows.Click += new System.EventHandler(OnNewSiteClick);
			//
			//btnTable3SortByColumns
			//
			this.btnTable3SortByColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3SortByColumns.Image = (System.Drawing.Image)Resources.btnSortByColumns;
			this.btnTable3SortByColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3SortByColumns.Name = "btnTable3SortByColumns";
			this.btnTable3SortByColumns.Size = new System.Drawing.Size(23, 22);
			this.btnTable3SortByColumns.Text = "Copy site";
			this.btnTable3SortByColumns.Click += new System.EventHandler(OnCopySiteClick);
			//
			//btnTable3Transpose
			//
			this.btnTable3Transpose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Transpose.Image = (System.Drawing.Image)Resources.btnTranspose;
			this.btnTable3Transpose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Transpose.Name = "btnTable3Transpose";
			this.btnTable3Transpose.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Transpose.Text = "Open sites";
			this.btnTable3Transpose.Click += new System.EventHandler(frmSystem_OpenSite);
			//
			//btnTable3Edit
			//
			this.btnTable3Edit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Edit.Image = (System.Drawing.Image)Resources.btnProperties;
			this.btnTable3Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Edit.Name = "btnTable3Edit";
			this.btnTable3Edit.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Edit.Text = "Edit sites";
			this.btnTable3Edit.Click += new System.EventHandler(OnEditSitesClick);
			//
			//btnTable3SpreadSheet
			//
			this.btnTable3SpreadSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3SpreadSheet.Image = (System.Drawing.Image)Resources.btnSpreadSheet;
			this.btnTable3SpreadSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3SpreadSheet.Name = "btnTable3SpreadSheet";
			this.btnTable3SpreadSheet.Size = new System.Drawing.Size(23, 22);
			this.btnTable3SpreadSheet.Text = "Color words";
			this.btnTable3SpreadSheet.Click += new System.EventHandler(OnColorWordsClick);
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
			this.btnTable3AddRow.Text = "Reset site hit counters";
			this.btnTable3AddRow.Click += new System.EventHandler(OnResetSiteHitsClick);
			//
			//btnTable3DeleteRow
			//
			this.btnTable3DeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3DeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnTable3DeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3DeleteRow.Name = "btnTable3DeleteRow";
			this.btnTable3DeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable3DeleteRow.Text = "Update offsets";
			this.btnTable3DeleteRow.Click += new System.EventHandler(OnUpdateOffsetsClick);
			//
			//btnTable3Clear
			//
			this.btnTable3Clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3Clear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnTable3Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3Clear.Name = "btnTable3Clear";
			this.btnTable3Clear.Size = new System.Drawing.Size(23, 22);
			this.btnTable3Clear.Text = "Show the journal";
			this.btnTable3Clear.ToolTipText = "Show the journal";
			this.btnTable3Clear.Click += new System.EventHandler(frmSystem_ShowJournal);
			//
			//btnTable3InsertRow
			//
			this.btnTable3InsertRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable3InsertRow.Image = (System.Drawing.Image)Resources.btnInsertRow;
			this.btnTable3InsertRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable3InsertRow.Name = "btnTable3InsertRow";
			this.btnTable3InsertRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable3InsertRow.Text = "Journal metadata";
			this.btnTable3InsertRow.ToolTipText = "Journal metadata";
			this.btnTable3InsertRow.Click += new System.EventHandler(OnJournalMetadataClick);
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
			this.tbpTable4.Text = "Channels";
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
			this.btnTable4New.Text = "Download from RadioReference";
			this.btnTable4New.Click += new System.EventHandler(OnDownloadClick);
			//
			//btnTable4Open
			//
			this.btnTable4Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Open.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnTable4Open.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Open.Name = "btnTable4Open";
			this.btnTable4Open.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Open.Text = "Import an XML file";
			this.btnTable4Open.Click += new System.EventHandler(OnImportClick);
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
			this.btnTable4Save.Text = "Export XML";
			this.btnTable4Save.Click += new System.EventHandler(OnExportXmlClick);
			//
			//btnTable4Refresh
			//
			this.btnTable4Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Refresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnTable4Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Refresh.Name = "btnTable4Refresh";
			this.btnTable4Refresh.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Refresh.Text = "Browse on RadioReference";
			this.btnTable4Refresh.Click += new System.EventHandler(OnBrowseClick);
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
			this.ddbTable4Properties.Text = "Export";
			//
			//mnuTable4ReserveTableConfiguration
			//
			this.mnuTable4ReserveTableConfiguration.Name = "mnuTable4ReserveTableConfiguration";
			this.mnuTable4ReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable4ReserveTableConfiguration.Text = "Export Excel";
			this.mnuTable4ReserveTableConfiguration.Click += new System.EventHandler(OnExportExcelClick);
			//
			//mnuTable4ReserveTransactionConfiguration
			//
			this.mnuTable4ReserveTransactionConfiguration.Enabled = false;
			this.mnuTable4ReserveTransactionConfiguration.Name = "mnuTable4ReserveTransactionConfiguration";
			this.mnuTable4ReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuTable4ReserveTransactionConfiguration.Text = "Reset";
			this.mnuTable4ReserveTransactionConfiguration.Click += new System.EventHandler(OnResetClick);
			//
			//mnuTable4ResetEntireData
			//
			this.mnuTable4ResetEntireData.Name = "mnuTable4ResetEntireData";
			this.mnuTable4ResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuTable4ResetEntireData.Text = "Export PDF";
			this.mnuTable4ResetEntireData.Click += new System.EventHandler(OnExportPdfClick);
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
			this.btnTable4Cut.Text = "Consolidate into another system";
			this.btnTable4Cut.Click += new System.EventHandler(OnConsolidateClick);
			//
			//btnTable4Copy
			//
			this.btnTable4Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Copy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnTable4Copy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Copy.Name = "btnTable4Copy";
			this.btnTable4Copy.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Copy.Text = "Delegate";
			this.btnTable4Copy.Click += new System.EventHandler(OnDelegateClick);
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
			this.btnTable4Paste.Text = "SmartX";
			this.btnTable4Paste.Click += new System.EventHandler(OnSmartXClick);
			//
			//btnTable4Delete
			//
			this.btnTable4Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Delete.Image = (System.Drawing.Image)Resources.btnDelete;
			this.btnTable4Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Delete.Name = "btnTable4Delete";
			this.btnTable4Delete.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Delete.Text = "Reindex history";
			this.btnTable4Delete.Click += new System.EventHandler(OnReindexClick);
			//
			//lblTable4
			//
			this.lblTable4.Name = "lblTable4";
			this.lblTable4.Size = new System.Drawing.Size(30, 22);
			this.lblTable4.Text = "Channels";
			//
			//btnTable4Subtotal
			//
			this.btnTable4Subtotal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Subtotal.Image = (System.Drawing.Image)Resources.btnSubtotal;
			this.btnTable4Subtotal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Subtotal.Name = "btnTable4Subtotal";
			this.btnTable4Subtotal.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Subtotal.Text = "Show or hide the channels";
			this.btnTable4Subtotal.Click += new System.EventHandler(OnToggleChannelsClick);
			//
			//btnTable4SortByRows
			//
			this.btnTable4SortByRows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4SortByRows.Image = (System.Drawing.Image)Resources.btnSortByRows;
			this.btnTable4SortByRows.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4SortByRows.Name = "btnTable4SortByRows";
			this.btnTable4SortByRows.Size = new System.Drawing.Size(23, 22);
			this.btnTable4SortByRows.Text = "Duplicate channels under new numbers";
			this.btnTable4SortByRows.Click += new System.EventHandler(frmSystem_AddRow);
			//
			//btnTable4SortByColumns
			//
			this.btnTable4SortByColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4SortByColumns.Image = (System.Drawing.Image)Resources.btnSortByColumns;
			this.btnTable4SortByColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4SortByColumns.Name = "btnTable4SortByColumns";
			this.btnTable4SortByColumns.Size = new System.Drawing.Size(23, 22);
			this.btnTable4SortByColumns.Text = "Copy channels to the end";
			this.btnTable4SortByColumns.Click += new System.EventHandler(OnCopyChannelsClick);
			//
			//btnTable4Transpose
			//
			this.btnTable4Transpose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Transpose.Image = (System.Drawing.Image)Resources.btnTranspose;
			this.btnTable4Transpose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Transpose.Name = "btnTable4Transpose";
			this.btnTable4Transpose.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Transpose.Text = "Open channels";
			this.btnTable4Transpose.Click += new System.EventHandler(frmSystem_RowOpen);
			//
			//btnTable4SpreadSheet
			//
			this.btnTable4SpreadSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4SpreadSheet.Image = (System.Drawing.Image)Resources.btnSpreadSheet;
			this.btnTable4SpreadSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4SpreadSheet.Name = "btnTable4SpreadSheet";
			this.btnTable4SpreadSheet.Size = new System.Drawing.Size(23, 22);
			this.btnTable4SpreadSheet.Text = "Color words";
			this.btnTable4SpreadSheet.Click += new System.EventHandler(OnColorWordsClick);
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
			this.btnTable4AddRow.Text = "Reset channel hit counters";
			this.btnTable4AddRow.Click += new System.EventHandler(OnResetChannelHitsClick);
			//
			//btnTable4DeleteRow
			//
			this.btnTable4DeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4DeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnTable4DeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4DeleteRow.Name = "btnTable4DeleteRow";
			this.btnTable4DeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable4DeleteRow.Text = "Update offsets";
			this.btnTable4DeleteRow.Click += new System.EventHandler(OnUpdateOffsetsClick);
			//
			//btnTable4Clear
			//
			this.btnTable4Clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4Clear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnTable4Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4Clear.Name = "btnTable4Clear";
			this.btnTable4Clear.Size = new System.Drawing.Size(23, 22);
			this.btnTable4Clear.Text = "Show the journal";
			this.btnTable4Clear.ToolTipText = "Show the journal";
			this.btnTable4Clear.Click += new System.EventHandler(frmSystem_ShowJournal);
			//
			//btnTable4InsertRow
			//
			this.btnTable4InsertRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnTable4InsertRow.Image = (System.Drawing.Image)Resources.btnInsertRow;
			this.btnTable4InsertRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTable4InsertRow.Name = "btnTable4InsertRow";
			this.btnTable4InsertRow.Size = new System.Drawing.Size(23, 22);
			this.btnTable4InsertRow.Text = "Journal metadata";
			this.btnTable4InsertRow.ToolTipText = "Journal metadata";
			this.btnTable4InsertRow.Click += new System.EventHandler(OnJournalMetadataClick);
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
			this.tbpData.Text = "Patches";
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
			this.btnDataFileNew.Text = "Download from RadioReference";
			this.btnDataFileNew.Click += new System.EventHandler(OnDownloadClick);
			//
			//btnDataFileOpen
			//
			this.btnDataFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataFileOpen.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnDataFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataFileOpen.Name = "btnDataFileOpen";
			this.btnDataFileOpen.Size = new System.Drawing.Size(23, 22);
			this.btnDataFileOpen.Text = "Import an XML file";
			this.btnDataFileOpen.Click += new System.EventHandler(OnImportClick);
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
			this.btnDataSave.Text = "Export XML";
			this.btnDataSave.Click += new System.EventHandler(OnExportXmlClick);
			//
			//btnDataRefresh
			//
			this.btnDataRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataRefresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnDataRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataRefresh.Name = "btnDataRefresh";
			this.btnDataRefresh.Size = new System.Drawing.Size(23, 22);
			this.btnDataRefresh.Text = "Browse on RadioReference";
			this.btnDataRefresh.Click += new System.EventHandler(OnBrowseClick);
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
			this.ddbDataProperties.Text = "Export";
			//
			//mnuDataReserveTableConfiguration
			//
			this.mnuDataReserveTableConfiguration.Name = "mnuDataReserveTableConfiguration";
			this.mnuDataReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuDataReserveTableConfiguration.Text = "Export Excel";
			this.mnuDataReserveTableConfiguration.Click += new System.EventHandler(OnExportExcelClick);
			//
			//mnuDataReserveTransactionConfiguration
			//
			this.mnuDataReserveTransactionConfiguration.Enabled = false;
			this.mnuDataReserveTransactionConfiguration.Name = "mnuDataReserveTransactionConfiguration";
			this.mnuDataReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuDataReserveTransactionConfiguration.Text = "Reset";
			this.mnuDataReserveTransactionConfiguration.Click += new System.EventHandler(OnResetClick);
			//
			//mnuDataResetEntireData
			//
			this.mnuDataResetEntireData.Name = "mnuDataResetEntireData";
			this.mnuDataResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuDataResetEntireData.Text = "Export PDF";
			this.mnuDataResetEntireData.Click += new System.EventHandler(OnExportPdfClick);
			//
			//btnDataCut
			//
			this.btnDataCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataCut.Image = (System.Drawing.Image)Resources.btnCut;
			this.btnDataCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataCut.Name = "btnDataCut";
			this.btnDataCut.Size = new System.Drawing.Size(23, 22);
			this.btnDataCut.Text = "Consolidate into another system";
			this.btnDataCut.Click += new System.EventHandler(OnConsolidateClick);
			//
			//btnDataCopy
			//
			this.btnDataCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataCopy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnDataCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataCopy.Name = "btnDataCopy";
			this.btnDataCopy.Size = new System.Drawing.Size(23, 22);
			this.btnDataCopy.Text = "Delegate";
			this.btnDataCopy.Click += new System.EventHandler(OnDelegateClick);
			//
			//btnDataPaste
			//
			this.btnDataPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataPaste.Image = (System.Drawing.Image)Resources.btnPaste;
			this.btnDataPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataPaste.Name = "btnDataPaste";
			this.btnDataPaste.Size = new System.Drawing.Size(23, 22);
			this.btnDataPaste.Text = "SmartX";
			this.btnDataPaste.Click += new System.EventHandler(OnSmartXClick);
			//
			//btnDataDelete
			//
			this.btnDataDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataDelete.Image = (System.Drawing.Image)Resources.btnDelete;
			this.btnDataDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataDelete.Name = "btnDataDelete";
			this.btnDataDelete.Size = new System.Drawing.Size(23, 22);
			this.btnDataDelete.Text = "Delete patches";
			this.btnDataDelete.Click += new System.EventHandler(OnDeletePatchesClick);
			//
			//lblData
			//
			this.lblData.Name = "lblData";
			this.lblData.Size = new System.Drawing.Size(48, 22);
			this.lblData.Text = "Patches";
			//
			//btnDataSortByColumns
			//
			this.btnDataSortByColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataSortByColumns.Image = (System.Drawing.Image)Resources.btnSortByColumns;
			this.btnDataSortByColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataSortByColumns.Name = "btnDataSortByColumns";
			this.btnDataSortByColumns.Size = new System.Drawing.Size(23, 22);
			this.btnDataSortByColumns.Text = "Reindex history";
			this.btnDataSortByColumns.Click += new System.EventHandler(OnReindexClick);
			//
			//btnDataTranspose
			//
			this.btnDataTranspose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataTranspose.Image = (System.Drawing.Image)Resources.btnTranspose;
			this.btnDataTranspose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataTranspose.Name = "btnDataTranspose";
			this.btnDataTranspose.Size = new System.Drawing.Size(23, 22);
			this.btnDataTranspose.Text = "Update offsets";
			this.btnDataTranspose.Click += new System.EventHandler(OnUpdateOffsetsClick);
			//
			//btnDataAddRow
			//
			this.btnDataAddRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataAddRow.Image = (System.Drawing.Image)Resources.btnAddRow;
			this.btnDataAddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataAddRow.Name = "btnDataAddRow";
			this.btnDataAddRow.Size = new System.Drawing.Size(23, 22);
			this.btnDataAddRow.Text = "Journal metadata";
			this.btnDataAddRow.Click += new System.EventHandler(OnJournalMetadataClick);
			//
			//btnDataDeleteRow
			//
			this.btnDataDeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataDeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnDataDeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataDeleteRow.Name = "btnDataDeleteRow";
			this.btnDataDeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnDataDeleteRow.Text = "Color words";
			this.btnDataDeleteRow.Click += new System.EventHandler(OnColorWordsClick);
			//
			//btnDataClear
			//
			this.btnDataClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDataClear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnDataClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDataClear.Name = "btnDataClear";
			this.btnDataClear.Size = new System.Drawing.Size(23, 22);
			this.btnDataClear.Text = "Show the journal";
			this.btnDataClear.ToolTipText = "Show the journal";
			this.btnDataClear.Click += new System.EventHandler(frmSystem_ShowJournal);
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
			this.tbpOutput.Text = "Peers";
			this.tbpOutput.ToolTipText = "Peers";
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
			this.btnOutputFileNew.Text = "Download from RadioReference";
			this.btnOutputFileNew.Click += new System.EventHandler(OnDownloadClick);
			//
			//btnOutputFileOpen
			//
			this.btnOutputFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputFileOpen.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnOutputFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputFileOpen.Name = "btnOutputFileOpen";
			this.btnOutputFileOpen.Size = new System.Drawing.Size(23, 22);
			this.btnOutputFileOpen.Text = "Import an XML file";
			this.btnOutputFileOpen.Click += new System.EventHandler(OnImportClick);
			//
			//btnOutputSave
			//
			this.btnOutputSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputSave.Image = (System.Drawing.Image)Resources.btnSave;
			this.btnOutputSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputSave.Name = "btnOutputSave";
			this.btnOutputSave.Size = new System.Drawing.Size(23, 22);
			this.btnOutputSave.Text = "Export XML";
			this.btnOutputSave.Click += new System.EventHandler(OnExportXmlClick);
			//
			//btnOutputRefresh
			//
			this.btnOutputRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputRefresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnOutputRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputRefresh.Name = "btnOutputRefresh";
			this.btnOutputRefresh.Size = new System.Drawing.Size(23, 22);
			this.btnOutputRefresh.Text = "Browse on RadioReference";
			this.btnOutputRefresh.Click += new System.EventHandler(OnBrowseClick);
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
			this.ddbOutputProperties.Text = "Export";
			//
			//mnuOutputReserveTableConfiguration
			//
			this.mnuOutputReserveTableConfiguration.Name = "mnuOutputReserveTableConfiguration";
			this.mnuOutputReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuOutputReserveTableConfiguration.Text = "Export Excel";
			this.mnuOutputReserveTableConfiguration.Click += new System.EventHandler(OnExportExcelClick);
			//
			//mnuOutputReserveTransactionConfiguration
			//
			this.mnuOutputReserveTransactionConfiguration.Enabled = false;
			this.mnuOutputReserveTransactionConfiguration.Name = "mnuOutputReserveTransactionConfiguration";
			this.mnuOutputReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuOutputReserveTransactionConfiguration.Text = "Reset";
			this.mnuOutputReserveTransactionConfiguration.Click += new System.EventHandler(OnResetClick);
			//
			//mnuOutputResetEntireData
			//
			this.mnuOutputResetEntireData.Name = "mnuOutputResetEntireData";
			this.mnuOutputResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuOutputResetEntireData.Text = "Export PDF";
			this.mnuOutputResetEntireData.Click += new System.EventHandler(OnExportPdfClick);
			//
			//btnOutputCut
			//
			this.btnOutputCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputCut.Image = (System.Drawing.Image)Resources.btnCut;
			this.btnOutputCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputCut.Name = "btnOutputCut";
			this.btnOutputCut.Size = new System.Drawing.Size(23, 22);
			this.btnOutputCut.Text = "Consolidate into another system";
			this.btnOutputCut.Click += new System.EventHandler(OnConsolidateClick);
			//
			//btnOutputCopy
			//
			this.btnOutputCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputCopy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnOutputCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputCopy.Name = "btnOutputCopy";
			this.btnOutputCopy.Size = new System.Drawing.Size(23, 22);
			this.btnOutputCopy.Text = "Delegate";
			this.btnOutputCopy.Click += new System.EventHandler(OnDelegateClick);
			//
			//btnOutputPaste
			//
			this.btnOutputPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputPaste.Image = (System.Drawing.Image)Resources.btnPaste;
			this.btnOutputPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputPaste.Name = "btnOutputPaste";
			this.btnOutputPaste.Size = new System.Drawing.Size(23, 22);
			this.btnOutputPaste.Text = "SmartX";
			this.btnOutputPaste.Click += new System.EventHandler(OnSmartXClick);
			//
			//btnOutputDelete
			//
			this.btnOutputDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputDelete.Image = (System.Drawing.Image)Resources.btnDelete;
			this.btnOutputDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputDelete.Name = "btnOutputDelete";
			this.btnOutputDelete.Size = new System.Drawing.Size(23, 22);
			this.btnOutputDelete.Text = "Delete peers";
			this.btnOutputDelete.Click += new System.EventHandler(OnDeletePeersClick);
			//
			//lblOutput
			//
			this.lblOutput.Name = "lblOutput";
			this.lblOutput.Size = new System.Drawing.Size(35, 22);
			this.lblOutput.Text = "Peers";
			//
			//btnOutputSortByColumns
			//
			this.btnOutputSortByColumns.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputSortByColumns.Image = (System.Drawing.Image)Resources.btnSortByColumns;
			this.btnOutputSortByColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputSortByColumns.Name = "btnOutputSortByColumns";
			this.btnOutputSortByColumns.Size = new System.Drawing.Size(23, 22);
			this.btnOutputSortByColumns.Text = "Open the sites of the peers";
			this.btnOutputSortByColumns.Click += new System.EventHandler(OnOpenPeerSitesClick);
			//
			//btnOutputTranspose
			//
			this.btnOutputTranspose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputTranspose.Image = (System.Drawing.Image)Resources.btnTranspose;
			this.btnOutputTranspose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputTranspose.Name = "btnOutputTranspose";
			this.btnOutputTranspose.Size = new System.Drawing.Size(23, 22);
			this.btnOutputTranspose.Text = "Reindex history";
			this.btnOutputTranspose.Click += new System.EventHandler(OnReindexClick);
			//
			//btnOutputAddRow
			//
			this.btnOutputAddRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputAddRow.Image = (System.Drawing.Image)Resources.btnAddRow;
			this.btnOutputAddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputAddRow.Name = "btnOutputAddRow";
			this.btnOutputAddRow.Size = new System.Drawing.Size(23, 22);
			this.btnOutputAddRow.Text = "Update offsets";
			this.btnOutputAddRow.Click += new System.EventHandler(OnUpdateOffsetsClick);
			//
			//btnOutputDeleteRow
			//
			this.btnOutputDeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputDeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnOutputDeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputDeleteRow.Name = "btnOutputDeleteRow";
			this.btnOutputDeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnOutputDeleteRow.Text = "Journal metadata";
			this.btnOutputDeleteRow.Click += new System.EventHandler(OnJournalMetadataClick);
			//
			//btnOutputClear
			//
			this.btnOutputClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutputClear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnOutputClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutputClear.Name = "btnOutputClear";
			this.btnOutputClear.Size = new System.Drawing.Size(23, 22);
			this.btnOutputClear.Text = "Show the journal";
			this.btnOutputClear.ToolTipText = "Show the journal";
			this.btnOutputClear.Click += new System.EventHandler(frmSystem_ShowJournal);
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
			this.tbpDesign.Text = "Fields";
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
			this.btnDesignFileNew.Text = "Download from RadioReference";
			this.btnDesignFileNew.Click += new System.EventHandler(OnDownloadClick);
			//
			//btnDesignFileOpen
			//
			this.btnDesignFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignFileOpen.Image = (System.Drawing.Image)Resources.btnOpen;
			this.btnDesignFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignFileOpen.Name = "btnDesignFileOpen";
			this.btnDesignFileOpen.Size = new System.Drawing.Size(23, 22);
			this.btnDesignFileOpen.Text = "Import an XML file";
			this.btnDesignFileOpen.Click += new System.EventHandler(OnImportClick);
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
			this.btnDesignSave.Text = "Export XML";
			this.btnDesignSave.Click += new System.EventHandler(OnExportXmlClick);
			//
			//btnDesignRefresh
			//
			this.btnDesignRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignRefresh.Image = (System.Drawing.Image)Resources.btnRefresh;
			this.btnDesignRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignRefresh.Name = "btnDesignRefresh";
			this.btnDesignRefresh.Size = new System.Drawing.Size(23, 22);
			this.btnDesignRefresh.Text = "Browse on RadioReference";
			this.btnDesignRefresh.Click += new System.EventHandler(OnBrowseClick);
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
			this.ddbDesignProperties.Text = "Export";
			//
			//mnuDesignReserveTableConfiguration
			//
			this.mnuDesignReserveTableConfiguration.Name = "mnuDesignReserveTableConfiguration";
			this.mnuDesignReserveTableConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuDesignReserveTableConfiguration.Text = "Export Excel";
			this.mnuDesignReserveTableConfiguration.Click += new System.EventHandler(OnExportExcelClick);
			//
			//mnuDesignReserveTransactionConfiguration
			//
			this.mnuDesignReserveTransactionConfiguration.Enabled = false;
			this.mnuDesignReserveTransactionConfiguration.Name = "mnuDesignReserveTransactionConfiguration";
			this.mnuDesignReserveTransactionConfiguration.Size = new System.Drawing.Size(100, 22);
			this.mnuDesignReserveTransactionConfiguration.Text = "Reset";
			this.mnuDesignReserveTransactionConfiguration.Click += new System.EventHandler(OnResetClick);
			//
			//mnuDesignResetEntireData
			//
			this.mnuDesignResetEntireData.Name = "mnuDesignResetEntireData";
			this.mnuDesignResetEntireData.Size = new System.Drawing.Size(100, 22);
			this.mnuDesignResetEntireData.Text = "Export PDF";
			this.mnuDesignResetEntireData.Click += new System.EventHandler(OnExportPdfClick);
			//
			//btnDesignCut
			//
			this.btnDesignCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignCut.Image = (System.Drawing.Image)Resources.btnCut;
			this.btnDesignCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignCut.Name = "btnDesignCut";
			this.btnDesignCut.Size = new System.Drawing.Size(23, 22);
			this.btnDesignCut.Text = "Consolidate into another system";
			this.btnDesignCut.Click += new System.EventHandler(OnConsolidateClick);
			//
			//btnDesignCopy
			//
			this.btnDesignCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignCopy.Image = (System.Drawing.Image)Resources.btnCopy;
			this.btnDesignCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignCopy.Name = "btnDesignCopy";
			this.btnDesignCopy.Size = new System.Drawing.Size(23, 22);
			this.btnDesignCopy.Text = "Delegate";
			this.btnDesignCopy.Click += new System.EventHandler(OnDelegateClick);
			//
			//btnDesignPaste
			//
			this.btnDesignPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignPaste.Image = (System.Drawing.Image)Resources.btnPaste;
			this.btnDesignPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignPaste.Name = "btnDesignPaste";
			this.btnDesignPaste.Size = new System.Drawing.Size(23, 22);
			this.btnDesignPaste.Text = "SmartX";
			this.btnDesignPaste.Click += new System.EventHandler(OnSmartXClick);
			//
			//btnDesignDelete
			//
			this.btnDesignDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignDelete.Image = (System.Drawing.Image)Resources.btnDelete;
			this.btnDesignDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignDelete.Name = "btnDesignDelete";
			this.btnDesignDelete.Size = new System.Drawing.Size(23, 22);
			this.btnDesignDelete.Text = "Reindex history";
			this.btnDesignDelete.Click += new System.EventHandler(OnReindexClick);
			//
			//lblDesign
			//
			this.lblDesign.Name = "lblDesign";
			this.lblDesign.Size = new System.Drawing.Size(60, 22);
			this.lblDesign.Text = "Fields";
			//
			//btnDesignAddRow
			//
			this.btnDesignAddRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignAddRow.Image = (System.Drawing.Image)Resources.btnAddRow;
			this.btnDesignAddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignAddRow.Name = "btnDesignAddRow";
			this.btnDesignAddRow.Size = new System.Drawing.Size(23, 22);
			this.btnDesignAddRow.Text = "Update offsets";
			this.btnDesignAddRow.Click += new System.EventHandler(OnUpdateOffsetsClick);
			//
			//btnDesignDeleteRow
			//
			this.btnDesignDeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignDeleteRow.Image = (System.Drawing.Image)Resources.btnDeleteRow;
			this.btnDesignDeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignDeleteRow.Name = "btnDesignDeleteRow";
			this.btnDesignDeleteRow.Size = new System.Drawing.Size(23, 22);
			this.btnDesignDeleteRow.Text = "Journal metadata";
			this.btnDesignDeleteRow.Click += new System.EventHandler(OnJournalMetadataClick);
			//
			//btnDesignClear
			//
			this.btnDesignClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDesignClear.Image = (System.Drawing.Image)Resources.btnClear;
			this.btnDesignClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDesignClear.Name = "btnDesignClear";
			this.btnDesignClear.Size = new System.Drawing.Size(23, 22);
			this.btnDesignClear.Text = "Show the journal";
			this.btnDesignClear.ToolTipText = "Show the journal";
			this.btnDesignClear.Click += new System.EventHandler(frmSystem_ShowJournal);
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
