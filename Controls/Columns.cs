/*
 * Lists the columns of a SourceGrid data grid in a small dialog so the user can hide or show them.
 * When the form loads, each grid column is wrapped in an entry bound to a DataGridView, and
 * ticking a row's checkbox writes straight to that column's Visible flag. Losing focus closes the
 * form and saves through Theme.Save, while Escape closes it without that call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SourceGrid;
namespace Controls
{
	public class Columns : Form
	{
		private SourceGrid.DataGrid m_Grid;

		private UI.Grid m_Layout;

		private IContainer components;

		private DataGridView m_DataGrid;

		public Columns(SourceGrid.DataGrid grid, UI.Grid layout)
		{
			m_Grid = grid;
			m_Layout = layout;
			InitializeComponent();
		}

		private void Columns_Load(object sender, EventArgs e)
		{
			BindingList<ColumnEntry> bindingList = new BindingList<ColumnEntry>();
			foreach (DataGridColumn item in m_Grid.Columns)
			{
				// The entry holds the column itself, so edits in the list change the grid's column
				// directly.
				bindingList.Add(new ColumnEntry(item));
			}
			m_DataGrid.DataSource = bindingList;
		}

		private void Columns_Deactivate(object sender, EventArgs e)
		{
			Close();
			Theme.Save(m_Grid, m_Layout);
			Dispose();
		}

		private void MColumns_m_DataGrid_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
				Dispose();
			}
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
			m_DataGrid = new DataGridView();
			((ISupportInitialize)m_DataGrid).BeginInit();
			SuspendLayout();
			Controls.Add(m_DataGrid);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			SizeGripStyle = SizeGripStyle.Hide;
			Text = "Hide / Show Columns";
			base.Load += new EventHandler(Columns_Load);
			m_DataGrid.AllowUserToAddRows = false;
			m_DataGrid.AllowUserToDeleteRows = false;
			m_DataGrid.AllowUserToResizeRows = false;
			m_DataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			m_DataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			m_DataGrid.Dock = DockStyle.Fill;
			m_DataGrid.Location = new System.Drawing.Point(0, 0);
			m_DataGrid.MultiSelect = false;
			m_DataGrid.Name = "m_DataGrid";
			m_DataGrid.RowHeadersVisible = false;
			m_DataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			m_DataGrid.Size = new System.Drawing.Size(124, 261);
			m_DataGrid.TabIndex = 0;
			m_DataGrid.PreviewKeyDown += new PreviewKeyDownEventHandler(MColumns_m_DataGrid_PreviewKeyDown);
			Deactivate += new EventHandler(Columns_Deactivate);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.ClientSize = new System.Drawing.Size(124, 261);
			base.ControlBox = false;
			Name = "MColumns";
			((ISupportInitialize)m_DataGrid).EndInit();
			ResumeLayout(false);
		}

		private class ColumnEntry
		{
			private DataGridColumn m_Column;

			[DisplayName("Enable")]
			public bool Enabled
			{
				get
				{
					return m_Column.Visible;
				}
				set
				{
					m_Column.Visible = value;
				}
			}

			[DisplayName("Column")]
			public string ColumnName
			{
				get
				{
					// There is no setter, so this cell stays read-only.
					return m_Column.PropertyColumn.DisplayName;
				}
			}

			public ColumnEntry(DataGridColumn column)
			{
				m_Column = column;
			}
		}
	}
}
