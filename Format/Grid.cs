/*
 * Builds column settings for a grid from the public properties of a type, then applies the widths
 * and hidden flags saved in a UI.Grid. Each property's attributes give its defaults: hidden,
 * width, read-only and justification. Ascending and Sort read and write straight through to Bind,
 * so Bind must be set before either is used. The Save overloads copy a live grid's column widths
 * and visibility back into Bind.Columns, and two of them also update the Columns dictionary.
 */
using DevAge.Drawing;
using DevAge.Text.FixedLength;
using SourceGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Format {
	/// <summary>
	/// Grid column settings.
	/// </summary>
	public class Grid {
		private UI.Grid bind;
		/// <summary>
		/// Column information.
		/// </summary>
		public UI.Grid Bind { get => bind; private set => bind = value; }

		/// <summary>
		/// Table Direction.
		/// </summary>
		public bool Ascending { get => Bind.Ascending; set => Bind.Ascending = value; }

		/// <summary>
		/// Sort column.
		/// </summary>
		public string Sort { get => Bind.Sort; set => Bind.Sort = value; }

		/// <summary>
		/// Column collection.
		/// </summary>
		public Dictionary<string, Column> Columns { get => columns; }
		private readonly Dictionary<string, Column> columns = new Dictionary<string, Column>();

		/// <summary>
		/// Initializes a new instance of <see cref="Grid"/>.
		/// </summary>
		/// <param name="type">Grid type.</param>
		/// <param name="grid">Column information.</param>
		public Grid(Type type, UI.Grid grid) {
			Bind = grid;

			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(type)) {
				bool hide = false;
				bool readOnly = false;
				// A property with no matching attributes gets a width of 48, left justification,
				// and is editable and visible.
				int width = 48;
				Justify justify = Justify.Left;

				foreach (Attribute attribute in property.Attributes) {
					if (attribute is HiddenAttribute) hide = (attribute as HiddenAttribute).Hide;
					if (attribute is WidthAttribute) width = (attribute as WidthAttribute).Width;
					if (attribute is ReadOnlyAttribute) readOnly = (attribute as ReadOnlyAttribute).IsReadOnly;
					// Center alignments of any row map to Center and right alignments map to
					// Right. Every other value, including the left ones, maps to Left.
					if (attribute is AlignmentAttribute) {
						switch ((attribute as AlignmentAttribute).Alignment) {
							case ContentAlignment.BottomCenter:
							case ContentAlignment.MiddleCenter:
							case ContentAlignment.TopCenter: {
								justify = Justify.Center;
								break;
							}
							case ContentAlignment.BottomRight:
							case ContentAlignment.MiddleRight:
							case ContentAlignment.TopRight: {
								justify = Justify.Right;
								break;
							}
							default: {
								justify = Justify.Left;
								break;
							}
						}
					}
				}

				Column column = new Column(property.Name, width, readOnly, justify, hide);
				// Dictionary.Add throws if two columns have the same label.
				Columns.Add(column.Label, column);
			}

			// Saved settings override only width and hide; read-only and justification always come
			// from attributes. Saved labels that are empty or match no column are skipped.
			foreach (UI.Column column in grid.Columns) {
				Column gridColumn = null;
				if (string.IsNullOrEmpty(column.Label) == false && Columns.TryGetValue(column.Label, out gridColumn)) {
					gridColumn.Width = column.Width;
					gridColumn.Hide = column.Hide;
				}
			}

			// When nothing is saved, sorting defaults to ascending on the first key of Columns. A
			// type with no properties leaves Sort unset.
			if (string.IsNullOrEmpty(grid.Sort)) {
				Ascending = true;
				if (Columns.Keys.Count > 0) {
					Sort = Columns.Keys.First();
				}
			}
		}

		/// <summary>
		/// Save the grid table to the object.
		/// </summary>
		/// <param name="view">View table.</param>
		public void Save(DataGridView view) {
			// Rebuilds Bind.Columns in the view's column order. View columns with no matching
			// entry in Columns are still saved.
			Bind.Columns.Clear();
			foreach (DataGridViewColumn gridColumn in view.Columns) {
				if (Columns.TryGetValue(gridColumn.Name, out Column column)) {
					column.Width = gridColumn.Width;
					column.Hide = !gridColumn.Visible;
				}

				UI.Column uiColumn = new UI.Column();
				uiColumn.Width = gridColumn.Width;
				uiColumn.Label = gridColumn.Name;
				uiColumn.Hide = !gridColumn.Visible;

				Bind.Columns.Add(uiColumn);
			}
		}

		/// <summary>
		/// Save the grid table to the object.
		/// </summary>
		/// <param name="view">View table.</param>
		public void Save(SourceGrid.DataGrid view) {
			// This overload updates only Bind, not the Columns dictionary. Its label comes from
			// PropertyName.
			Bind.Columns.Clear();
			foreach (DataGridColumn gridColumn in view.Columns) {
				UI.Column column = new UI.Column();
				column.Width = gridColumn.Width;
				column.Label = gridColumn.PropertyName;
				column.Hide = !gridColumn.Visible;

				Bind.Columns.Add(column);
			}
		}

		/// <summary>
		/// Save the grid table to the object.
		/// </summary>
		/// <param name="column">Column table.</param>
		public void Save(DataGridViewColumn column) {
			bool exist = false;
			if (Columns.TryGetValue(column.Name, out Column gridColumn)) {
				gridColumn.Width = column.Width;
				gridColumn.Hide = !column.Visible;
			}
			// Every saved entry whose label matches is updated. A new entry is appended only when
			// none matched.
			foreach (UI.Column uiColumn in Bind.Columns) {
				if (uiColumn.Label == column.Name) {
					uiColumn.Width = column.Width;
					uiColumn.Hide = !column.Visible;
					exist = true;
				}
			}

			if (exist == false) {
				UI.Column uiColumn = new UI.Column();
				uiColumn.Width = column.Width;
				uiColumn.Label = column.Name;
				uiColumn.Hide = !column.Visible;

				Bind.Columns.Add(uiColumn);
			}
		}
	}
}
