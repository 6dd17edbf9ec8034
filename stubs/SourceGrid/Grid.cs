// Stand-in for the grid controls of the SourceGrid/DevAge grid library, which no registry serves.
// Written from the program's callers, on a Windows Forms DataGridView that each grid hosts.
using System;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid.Selection;

namespace SourceGrid
{
	public enum GridSelectionMode
	{
		/// <summary>A click selects the whole row.</summary>
		Row,
		/// <summary>A click selects the cell; the selected rows are the rows of the selected cells.</summary>
		Column,
	}

	/// <summary>How a column takes part in the grid's sizing.</summary>
	[Flags]
	public enum AutoSizeMode
	{
		None = 0,
		/// <summary>Widened with the others when the grid stretches its columns to its width.</summary>
		EnableStretch = 1,
		/// <summary>Never narrower than the width set on it (stretching only widens).</summary>
		MinimumSize = 2,
	}

	/// <summary>A control with a vertical scroll bar whose Value is the first row shown.</summary>
	public class CustomScrollControl : UserControl
	{
		public VScrollBar VScrollBar { get; } = new VScrollBar();
	}

	/// <summary>
	/// A grid drawn by a DataGridView inside it. The DataGridView's mouse events are raised as this
	/// control's, and CellPainting is called for each cell before it is drawn.
	/// </summary>
	public class GridVirtual : CustomScrollControl
	{
		internal readonly DataGridView View = new GridView();

		Position mMouse = new Position(-1, -1);
		GridSelectionMode mSelectionMode;
		bool mScrolling;

		/// <summary>Called for each cell before it is painted; it may change the cell's view colours.</summary>
		public Action<CellContext> CellPainting;

		public GridVirtual()
		{
			Selection = new SelectionBase(this);

			View.Dock = DockStyle.Fill;
			View.BorderStyle = BorderStyle.None;
			View.VirtualMode = true;
			View.AllowUserToAddRows = false;
			View.AllowUserToDeleteRows = false;
			View.AllowUserToResizeRows = false;
			View.RowHeadersVisible = false;
			View.EnableHeadersVisualStyles = false;
			SelectionMode = GridSelectionMode.Row;

			View.MouseMove += delegate (object sender, MouseEventArgs e) { mMouse = Hit(e.Location); };
			View.MouseDown += delegate (object sender, MouseEventArgs e) { mMouse = Hit(e.Location); OnMouseDown(Outer(e)); };
			View.MouseUp += delegate (object sender, MouseEventArgs e) { OnMouseUp(Outer(e)); };
			View.MouseClick += delegate (object sender, MouseEventArgs e) { mMouse = Hit(e.Location); OnMouseClick(Outer(e)); };
			View.MouseDoubleClick += delegate (object sender, MouseEventArgs e) { mMouse = Hit(e.Location); OnMouseDoubleClick(Outer(e)); };
			View.KeyDown += delegate (object sender, KeyEventArgs e) { OnKeyDown(e); };

			View.Scroll += OnViewScroll;
			VScrollBar.ValueChanged += OnScrollValue;

			Controls.Add(View);
		}

		public int FixedRows => 1;

		public int FixedColumns => 0;

		/// <summary>The cell under the mouse; (-1, -1) when it is over no cell.</summary>
		public Position MouseCellPosition => mMouse;

		public bool ReadOnly { get; set; }

		public IGridSelection Selection { get; }

		public GridSelectionMode SelectionMode
		{
			get { return mSelectionMode; }
			set
			{
				mSelectionMode = value;
				View.SelectionMode = value == GridSelectionMode.Row ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
			}
		}

		/// <summary>How many rows fit below the header.</summary>
		public int VisibleRows => Math.Max(0, (View.ClientSize.Height - View.ColumnHeadersHeight) / View.RowTemplate.Height);

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			View.BackgroundColor = BackColor;
		}

		Position Hit(Point point)
		{
			DataGridView.HitTestInfo hit = View.HitTest(point.X, point.Y);

			if (hit.Type == DataGridViewHitTestType.Cell)
				return new Position(hit.RowIndex + FixedRows, hit.ColumnIndex);

			if (hit.Type == DataGridViewHitTestType.ColumnHeader)
				return new Position(0, hit.ColumnIndex);

			return new Position(-1, -1);
		}

		MouseEventArgs Outer(MouseEventArgs e)
		{
			return new MouseEventArgs(e.Button, e.Clicks, e.X + View.Left, e.Y + View.Top, e.Delta);
		}

		bool HasVisibleColumn()
		{
			foreach (DataGridViewColumn column in View.Columns)
				if (column.Visible)
					return true;

			return false;
		}

		/// <summary>Keeps VScrollBar's range on the rows after they change.</summary>
		internal void UpdateScroll()
		{
			mScrolling = true;
			VScrollBar.Minimum = 0;
			VScrollBar.Maximum = Math.Max(0, View.RowCount - 1);
			VScrollBar.Value = Math.Max(0, Math.Min(View.FirstDisplayedScrollingRowIndex, VScrollBar.Maximum));
			mScrolling = false;
		}

		void OnViewScroll(object sender, ScrollEventArgs e)
		{
			if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
				UpdateScroll();
		}

		// A Value set by the program scrolls the view; values past the last screenful show the last rows.
		void OnScrollValue(object sender, EventArgs e)
		{
			if (mScrolling || View.RowCount == 0 || !HasVisibleColumn())
				return;

			int last = Math.Max(0, View.RowCount - Math.Max(1, VisibleRows));

			View.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(VScrollBar.Value, last));
		}
	}

	// The DataGridView selects a cell when its window is made or it joins a form (Mono); a grid
	// starts with nothing selected.
	sealed class GridView : DataGridView
	{
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			ClearSelection();
		}

		protected override void OnBindingContextChanged(EventArgs e)
		{
			base.OnBindingContextChanged(e);
			ClearSelection();
		}
	}

	/// <summary>A grid with no bound list.</summary>
	public class Grid : GridVirtual
	{
	}

	public class RowsSimpleBase
	{
		internal readonly GridVirtual Grid;

		internal RowsSimpleBase(GridVirtual grid)
		{
			Grid = grid;
		}

		public int RowHeight => Grid.View.RowTemplate.Height;
	}

	public class DataGridRows : RowsSimpleBase
	{
		internal DataGridRows(GridVirtual grid) : base(grid)
		{
		}

		public int HeaderHeight => Grid.View.ColumnHeadersHeight;
	}
}
