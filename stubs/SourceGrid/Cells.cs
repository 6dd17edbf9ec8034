// Stand-in for the cell, position and selection types of the SourceGrid/DevAge grid library, which
// no registry serves. Written from the program's callers (Controls.Theme, Controls.History, the
// forms' CellPainting callbacks).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevAge.Drawing;
using SourceGrid.Cells;

namespace SourceGrid
{
	/// <summary>A grid cell by row and column; the header is row 0, so data row i is row i + FixedRows.</summary>
	public struct Position
	{
		public Position(int row, int column)
		{
			Row = row;
			Column = column;
		}

		public int Row { get; }

		public int Column { get; }
	}

	/// <summary>A block of cells from Start to End.</summary>
	public struct Range
	{
		Position mEnd;

		public Range(Position start, Position end)
		{
			Start = start;
			mEnd = end;
		}

		public Position Start { get; }

		public int ColumnsCount => mEnd.Column - Start.Column + 1;
	}

	/// <summary>The cells of a selection, told by their grid rows (data row + FixedRows).</summary>
	public class RangeRegion
	{
		int[] mRows;

		internal RangeRegion(int[] rows)
		{
			mRows = rows;
		}

		/// <summary>The rows that hold a selected cell, in row order.</summary>
		public int[] GetRowsIndex()
		{
			return mRows;
		}
	}

	/// <summary>The cell being painted: its grid, its position and the cell (view and models) that draws it.</summary>
	public struct CellContext
	{
		public CellContext(GridVirtual grid, Position position, Cell cell)
		{
			Grid = grid;
			Position = position;
			Cell = cell;
		}

		public GridVirtual Grid { get; }

		public Position Position { get; }

		public Cell Cell { get; }

		public Range CellRange => new Range(Position, Position);
	}
}

namespace SourceGrid.Cells
{
	/// <summary>What a column's header or data cells share: the colours they are drawn with and their models.</summary>
	public class Cell
	{
		internal Cell(Views.CellView view, Models.ModelContainer model)
		{
			View = view;
			Model = model;
		}

		public Views.CellView View { get; }

		public Models.ModelContainer Model { get; }
	}
}

namespace SourceGrid.Cells.Views
{
	/// <summary>Colours and border of a cell. An empty colour leaves the grid's own colour.</summary>
	public class CellView
	{
		IBorder mBorder = new RectangleBorder();

		internal Action<CellView> BorderChanged;

		public Color ForeColor { get; set; }

		public Color BackColor { get; set; }

		public IBorder Border
		{
			get { return mBorder; }
			set { mBorder = value; BorderChanged?.Invoke(this); }
		}
	}
}

namespace SourceGrid.Cells.Models
{
	/// <summary>Gives the value a cell shows.</summary>
	public interface IValueModel
	{
		object GetValue(CellContext cellContext);
	}

	/// <summary>A header that shows and takes a sort direction.</summary>
	public interface ISortableHeader
	{
		SortStatus GetSortStatus(CellContext context);

		void SetSortMode(CellContext context, HeaderSortStyle style);
	}

	public struct SortStatus
	{
		public HeaderSortStyle Style;
	}

	/// <summary>The models of a cell: its value model and any others, found by type.</summary>
	public class ModelContainer
	{
		object[] mModels;

		internal ModelContainer(IValueModel value, params object[] models)
		{
			ValueModel = value;
			mModels = models;
		}

		public IValueModel ValueModel { get; }

		/// <summary>The first model that is of the given type, or null.</summary>
		public object FindModel(Type type)
		{
			if (type.IsInstanceOfType(ValueModel))
				return ValueModel;

			foreach (object model in mModels)
				if (type.IsInstanceOfType(model))
					return model;

			return null;
		}
	}
}

namespace SourceGrid.Selection
{
	public interface IGridSelection
	{
		bool EnableMultiSelection { get; set; }

		/// <summary>Unselects every cell.</summary>
		void ResetSelection(bool maintainFocus);

		/// <summary>Selects or unselects a grid row (data row + FixedRows).</summary>
		void SelectRow(int row, bool select);

		/// <summary>The selected cells, read without asking the list for its items.</summary>
		RangeRegion GetSelectionRegion();
	}

	/// <summary>The selection of a grid and the colours it is drawn with.</summary>
	public class SelectionBase : IGridSelection
	{
		GridVirtual mGrid;

		internal SelectionBase(GridVirtual grid)
		{
			mGrid = grid;
		}

		public bool EnableMultiSelection
		{
			get { return mGrid.View.MultiSelect; }
			set { mGrid.View.MultiSelect = value; }
		}

		/// <summary>Laid over the back colour of the focused cell; its alpha lets the cell colour show.</summary>
		public Color FocusBackColor { get; set; } = Color.FromArgb(96, SystemColors.Highlight);

		/// <summary>Laid over the back colour of the other selected cells.</summary>
		public Color BackColor { get; set; } = Color.FromArgb(64, SystemColors.Highlight);

		public RectangleBorder Border { get; set; }

		public void ResetSelection(bool maintainFocus)
		{
			mGrid.View.ClearSelection();
		}

		public void SelectRow(int row, bool select)
		{
			int index = row - mGrid.FixedRows;

			if (index < 0 || index >= mGrid.View.RowCount)
				return;

			foreach (DataGridViewCell cell in mGrid.View.Rows[index].Cells)
				if (cell.Visible)
					cell.Selected = select;
		}

		public RangeRegion GetSelectionRegion()
		{
			SortedSet<int> rows = new SortedSet<int>();

			foreach (DataGridViewCell cell in mGrid.View.SelectedCells)
				rows.Add(cell.RowIndex + mGrid.FixedRows);

			int[] index = new int[rows.Count];
			rows.CopyTo(index);
			return new RangeRegion(index);
		}
	}
}
