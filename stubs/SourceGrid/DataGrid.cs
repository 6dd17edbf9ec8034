// Stand-in for the bound grid of the SourceGrid/DevAge grid library, which no registry serves.
// Written from the program's callers: a DataGrid shows an IBoundList, one row per item and one
// column per browsable property of the items, on a DataGridView in virtual mode.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevAge.ComponentModel;
using DevAge.Drawing;
using DevAge.Text.FixedLength;
using SourceGrid.Cells;
using SourceGrid.Cells.Models;
using SourceGrid.Cells.Views;

namespace SourceGrid
{
	/// <summary>
	/// Shows a bound list. The grid follows the list's change notifications, sorts it through its
	/// ApplySort when a header is clicked, and writes edited cells back through BeginEdit,
	/// SetEditValue and EndEdit unless the grid, the list or the property is read-only.
	/// </summary>
	public class DataGrid : GridVirtual
	{
		IBoundList mSource;
		List<DataGridColumn> mColumns = new List<DataGridColumn>();
		bool mStretch;
		bool mLayout;

		public DataGrid()
		{
			Columns = mColumns.AsReadOnly();
			Rows = new DataGridRows(this);

			View.CellValueNeeded += OnValueNeeded;
			View.CellValuePushed += OnValuePushed;
			View.CellFormatting += OnFormatting;
			View.CellBeginEdit += OnBeginEdit;
			View.CellPainting += OnPainting;
			View.ColumnHeaderMouseClick += OnHeaderClick;
			View.ColumnWidthChanged += OnWidthChanged;
			View.SizeChanged += delegate { Stretch(); };
		}

		public IReadOnlyList<DataGridColumn> Columns { get; }

		public DataGridRows Rows { get; }

		/// <summary>Widens the stretchable columns so that together they fill the grid's width.</summary>
		public bool AutoStretchColumnsToFitWidth
		{
			get { return mStretch; }
			set { mStretch = value; Stretch(); }
		}

		/// <summary>
		/// The list shown. A list whose items have other properties than the columns gets new
		/// columns; one with the same properties keeps them, with their layout.
		/// </summary>
		public IBoundList DataSource
		{
			get { return mSource; }
			set
			{
				if (mSource != null)
				{
					mSource.ListChanged -= OnListChanged;
					mSource.ListCleared -= OnListCleared;
				}

				mSource = value;
				View.RowCount = 0;

				if (value != null)
				{
					value.ListChanged += OnListChanged;
					value.ListCleared += OnListCleared;
					CreateColumns(value.GetItemProperties());
				}

				SyncRows();
				View.ClearSelection();
				View.Invalidate();
			}
		}

		// A disposed grid no longer follows its list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && mSource != null)
			{
				mSource.ListChanged -= OnListChanged;
				mSource.ListCleared -= OnListCleared;
			}

			base.Dispose(disposing);
		}

		/// <summary>The items of the selected rows, in row order; empty when nothing is selected.</summary>
		public object[] SelectedDataRows
		{
			get
			{
				SortedSet<int> rows = new SortedSet<int>();
				List<object> items = new List<object>();

				foreach (DataGridViewCell cell in View.SelectedCells)
					rows.Add(cell.RowIndex);

				foreach (int row in rows)
					if (mSource != null && row < mSource.Count)
						items.Add(mSource[row]);

				return items.ToArray();
			}
		}

		void CreateColumns(PropertyDescriptorCollection properties)
		{
			bool same = properties.Count == mColumns.Count;

			for (int i = 0; same && i < mColumns.Count; i++)
				same = mColumns[i].PropertyName == properties[i].Name;

			if (same)
			{
				for (int i = 0; i < mColumns.Count; i++)
					mColumns[i].PropertyColumn = properties[i];

				return;
			}

			View.Columns.Clear();
			mColumns.Clear();

			foreach (PropertyDescriptor property in properties)
			{
				DataGridColumn column = new DataGridColumn(this, property, mColumns.Count);

				mColumns.Add(column);
				View.Columns.Add(column.Column);
			}

			Stretch();
		}

		void SyncRows()
		{
			int count = mSource == null || mColumns.Count == 0 ? 0 : mSource.Count;

			if (View.RowCount != count)
				View.RowCount = count;

			UpdateScroll();
		}

		void OnListChanged(object sender, ListChangedEventArgs e)
		{
			// Lists may report from other threads; the view is only touched on its own.
			if (InvokeRequired)
			{
				BeginInvoke(new ListChangedEventHandler(OnListChanged), sender, e);
				return;
			}

			if (sender != mSource || mColumns.Count == 0)
				return;

			int count = mSource.Count;
			int index = e.NewIndex;

			// A single row added or removed moves the rows below it, so their selection moves with them.
			if (e.ListChangedType == ListChangedType.ItemAdded && count == View.RowCount + 1 && index >= 0 && index < count)
				View.Rows.Insert(index, 1);
			else if (e.ListChangedType == ListChangedType.ItemDeleted && count == View.RowCount - 1 && index >= 0 && index <= count)
				View.Rows.RemoveAt(index);
			else if (e.ListChangedType == ListChangedType.Reset)
				View.ClearSelection();

			SyncRows();

			if (e.ListChangedType == ListChangedType.ItemChanged && index >= 0 && index < View.RowCount)
				View.InvalidateRow(index);
			else
				View.Invalidate();
		}

		void OnListCleared(object sender, EventArgs e)
		{
			if (InvokeRequired)
				BeginInvoke(new EventHandler(OnListCleared), sender, e);
			else if (sender == mSource)
			{
				View.RowCount = 0;
				UpdateScroll();
			}
		}

		void OnValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			// A list emptied without notice (Close) has fewer items than the view has rows.
			if (mSource != null && e.RowIndex < mSource.Count)
				e.Value = mSource.GetItemValue(e.RowIndex, mColumns[e.ColumnIndex].PropertyColumn);
		}

		// Values show as the property's converter writes them.
		void OnFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0 || e.Value == null || e.Value is string)
				return;

			e.Value = mColumns[e.ColumnIndex].PropertyColumn.Converter.ConvertToString(e.Value);
			e.FormattingApplied = true;
		}

		void OnBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			e.Cancel = ReadOnly || mSource == null || !mSource.AllowEdit || mColumns[e.ColumnIndex].PropertyColumn.IsReadOnly;
		}

		void OnValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			PropertyDescriptor property = mColumns[e.ColumnIndex].PropertyColumn;
			object value = e.Value == DBNull.Value ? null : e.Value;

			try
			{
				if (value is string && property.PropertyType != typeof(string))
					value = property.Converter.ConvertFromString((string)value);

				mSource.BeginEdit(e.RowIndex);
				mSource.SetEditValue(property, value);
				mSource.EndEdit(false);
			}
			catch (Exception)
			{
				// Text that does not convert, or a value the item refuses, leaves the item as it was.
				mSource.EndEdit(true);
			}

			View.InvalidateRow(e.RowIndex);
		}

		void OnPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.ColumnIndex >= mColumns.Count)
				return;

			DataGridColumn column = mColumns[e.ColumnIndex];
			Cell cell = e.RowIndex < 0 ? column.HeaderCell : column.DataCell;

			CellPainting?.Invoke(new CellContext(this, new Position(e.RowIndex + FixedRows, e.ColumnIndex), cell));

			if (!cell.View.ForeColor.IsEmpty)
				e.CellStyle.ForeColor = cell.View.ForeColor;

			if (!cell.View.BackColor.IsEmpty)
				e.CellStyle.BackColor = cell.View.BackColor;

			if (e.RowIndex >= 0)
			{
				SourceGrid.Selection.SelectionBase selection = (SourceGrid.Selection.SelectionBase)Selection;
				bool focused = View.CurrentCellAddress == new Point(e.ColumnIndex, e.RowIndex);

				e.CellStyle.SelectionBackColor = Blend(focused ? selection.FocusBackColor : selection.BackColor, e.CellStyle.BackColor);
				e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
			}

			e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
			e.Handled = true;
		}

		static Color Blend(Color over, Color under)
		{
			if (under.IsEmpty)
				under = SystemColors.Window;

			int a = over.A;

			return Color.FromArgb((over.R * a + under.R * (255 - a)) / 255, (over.G * a + under.G * (255 - a)) / 255, (over.B * a + under.B * (255 - a)) / 255);
		}

		void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left || e.ColumnIndex < 0 || mSource == null || !mSource.AllowSort)
				return;

			DataGridColumn column = mColumns[e.ColumnIndex];
			HeaderSortStyle style = column.SortStyle == HeaderSortStyle.Ascending ? HeaderSortStyle.Descending : HeaderSortStyle.Ascending;

			foreach (DataGridColumn other in mColumns)
				other.SortStyle = HeaderSortStyle.None;

			column.SortStyle = style;

			ListSortDescription sort = new ListSortDescription(column.PropertyColumn, style == HeaderSortStyle.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);

			mSource.ApplySort(new ListSortDescriptionCollection(new ListSortDescription[] { sort }));
		}

		// A width the user drags becomes the column's own width.
		void OnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (!mLayout && e.Column.Index < mColumns.Count)
				mColumns[e.Column.Index].SetWidth(e.Column.Width);
		}

		internal void OnBorderChanged(CellView view)
		{
			if (view.Border is RectangleBorder border && !border.Top.Color.IsEmpty)
				View.GridColor = border.Top.Color;
		}

		/// <summary>
		/// Sets each column's drawn width: its own width, plus, when stretching, a share of the free
		/// width in proportion to its own width.
		/// </summary>
		internal void Stretch()
		{
			int total = 0;
			int stretch = 0;

			foreach (DataGridColumn column in mColumns)
				if (column.Visible)
				{
					total += column.Width;

					if (mStretch && column.Stretches)
						stretch += column.Width;
				}

			int free = View.ClientSize.Width - total - (View.RowCount > VisibleRows ? SystemInformation.VerticalScrollBarWidth : 0);

			mLayout = true;

			foreach (DataGridColumn column in mColumns)
			{
				int width = column.Width;

				if (free > 0 && stretch > 0 && column.Visible && column.Stretches)
					width += (int)((long)free * column.Width / stretch);

				column.Column.Width = Math.Max(column.Column.MinimumWidth, width);
			}

			mLayout = false;
		}

		internal object GetValue(int row, DataGridColumn column)
		{
			return mSource != null && row >= 0 && row < mSource.Count ? mSource.GetItemValue(row, column.PropertyColumn) : null;
		}
	}

	/// <summary>
	/// One column of a DataGrid: the property it shows, its width and visibility, and the header
	/// and data cells whose views and models the program reads and colours.
	/// </summary>
	public class DataGridColumn
	{
		DataGrid mGrid;
		int mWidth;
		AutoSizeMode mAutoSizeMode = AutoSizeMode.EnableStretch;

		internal readonly DataGridViewTextBoxColumn Column = new DataGridViewTextBoxColumn();

		internal DataGridColumn(DataGrid grid, PropertyDescriptor property, int index)
		{
			mGrid = grid;
			PropertyColumn = property;
			Index = index;

			WidthAttribute width = property.Attributes[typeof(WidthAttribute)] as WidthAttribute;
			HiddenAttribute hidden = property.Attributes[typeof(HiddenAttribute)] as HiddenAttribute;
			AlignmentAttribute alignment = property.Attributes[typeof(AlignmentAttribute)] as AlignmentAttribute;

			mWidth = width != null ? width.Width : Column.Width;
			Column.Name = property.Name;
			Column.HeaderText = property.DisplayName;
			Column.SortMode = DataGridViewColumnSortMode.Programmatic;
			Column.Visible = hidden == null || !hidden.Hide;

			// The two enums share their values.
			if (alignment != null)
				Column.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)(int)alignment.Alignment;

			HeaderCell = new Cell(new CellView(), new ModelContainer(new HeaderModel(this)));
			DataCell = new Cell(new CellView(), new ModelContainer(new DataModel(this)));
			DataCell.View.BorderChanged = grid.OnBorderChanged;
		}

		public PropertyDescriptor PropertyColumn { get; internal set; }

		public string PropertyName => PropertyColumn.Name;

		public int Index { get; }

		public Cell HeaderCell { get; }

		public Cell DataCell { get; }

		/// <summary>The column's own width; stretching may draw it wider.</summary>
		public int Width
		{
			get { return mWidth; }
			set { mWidth = value; mGrid.Stretch(); }
		}

		public bool Visible
		{
			get { return Column.Visible; }
			set { Column.Visible = value; mGrid.Stretch(); }
		}

		public AutoSizeMode AutoSizeMode
		{
			get { return mAutoSizeMode; }
			set { mAutoSizeMode = value; mGrid.Stretch(); }
		}

		internal bool Stretches => (mAutoSizeMode & AutoSizeMode.EnableStretch) != 0;

		internal void SetWidth(int width)
		{
			mWidth = width;
		}

		internal HeaderSortStyle SortStyle
		{
			get
			{
				switch (Column.HeaderCell.SortGlyphDirection)
				{
					case SortOrder.Ascending: return HeaderSortStyle.Ascending;
					case SortOrder.Descending: return HeaderSortStyle.Descending;
					default: return HeaderSortStyle.None;
				}
			}
			set
			{
				Column.HeaderCell.SortGlyphDirection = value == HeaderSortStyle.Ascending ? SortOrder.Ascending : value == HeaderSortStyle.Descending ? SortOrder.Descending : SortOrder.None;
			}
		}

		// The header shows the property's caption and the column's sort direction.
		sealed class HeaderModel : IValueModel, ISortableHeader
		{
			DataGridColumn mColumn;

			public HeaderModel(DataGridColumn column) { mColumn = column; }

			public object GetValue(CellContext cellContext) { return mColumn.PropertyColumn.DisplayName; }

			public SortStatus GetSortStatus(CellContext context) { return new SortStatus { Style = mColumn.SortStyle }; }

			public void SetSortMode(CellContext context, HeaderSortStyle style) { mColumn.SortStyle = style; }
		}

		// A data cell shows the property's value on the item of its row.
		sealed class DataModel : IValueModel
		{
			DataGridColumn mColumn;

			public DataModel(DataGridColumn column) { mColumn = column; }

			public object GetValue(CellContext cellContext) { return mColumn.mGrid.GetValue(cellContext.Position.Row - cellContext.Grid.FixedRows, mColumn); }
		}
	}
}
