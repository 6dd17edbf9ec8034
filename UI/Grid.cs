/*
 * Stores a grid's label, column list and sort state. Label and the Columns list are assigned only
 * in the constructors, but the list itself stays open to changes through Columns.
 */
namespace UI
{
	public class Grid
	{
		private string label;
		private System.Collections.Generic.List<Column> columns;
		private string sort;
		private bool ascending;

		public Grid(string label)
		{
			// A new grid sorts ascending with an empty Sort name.
			this.Ascending = true;
			this.Sort = string.Empty;
			this.Label = label;
			this.Columns = new System.Collections.Generic.List<Column>();
		}

		public Grid(UI.Grid other)
		{
			this.Ascending = other.Ascending;
			this.Sort = other.Sort;
			this.Label = other.Label;
			// Copies the list but not the Column objects, so changing a column's width shows in
			// both grids while adding a column to one does not.
			this.Columns = new System.Collections.Generic.List<Column>(other.Columns);
		}

		public string Label
		{
			get
			{
				return this.label;
			}
			private set
			{
				this.label = value;
			}
		}

		public System.Collections.Generic.List<UI.Column> Columns
		{
			get
			{
				return this.columns;
			}
			private set
			{
				this.columns = value;
			}
		}

		public string Sort
		{
			get
			{
				return this.sort;
			}
			set
			{
				this.sort = value;
			}
		}

		public bool Ascending
		{
			get
			{
				return this.ascending;
			}
			set
			{
				this.ascending = value;
			}
		}
	}
}
