/*
 * Copies the colours and fonts in an Options object onto WinForms controls, a DataGridView, a
 * SourceGrid DataGrid and a PropertyGrid, and moves column layout, sort state, expanded rows and
 * splitter position between those grids and stored settings. The Apply overloads push settings
 * onto a control, and the Save overloads read the live state back into the same setting objects,
 * so a later matching Apply restores what was saved. The PropertyGrid splitter is read and moved
 * through non-public members found by reflection. Differences in Mono are handled by runtime
 * checks and caught exceptions, and every member is static with no shared state.
 */
using DevAge.Drawing;
using Format;
using SourceGrid;
using SourceGrid.Cells.Models;
using SourceGrid.Selection;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using UI;

using CellContext = SourceGrid.CellContext;

namespace Controls {
public class Theme {

  /// <summary>
  /// A plain control gets the caption colours, not the data colours.
  /// </summary>
  public static void Apply(Control box, Options options) { box.Font = options.Font; box.ForeColor = options.CaptionFore; box.BackColor = options.CaptionBack;
    }

  /// <summary>
  /// Caption colours go on the surround and row headers and data colours on the cells. Row headers
  /// are then hidden, and users may resize columns but not rows.
  /// </summary>
  public static void Apply(DataGridView grid, Options options) { grid.Font = options.Font; grid.ForeColor = options.CaptionFore;
    grid.BackgroundColor = options.CaptionBack; grid.GridColor = options.GridLine;
    grid.DefaultCellStyle.BackColor = options.DataBack; grid.DefaultCellStyle.ForeColor = options.DataFore;
    grid.DefaultCellStyle.SelectionBackColor = options.SelectedBack;
    grid.DefaultCellStyle.SelectionForeColor = options.SelectedFore;
    grid.RowHeadersDefaultCellStyle.BackColor = options.CaptionBack;
    grid.RowHeadersDefaultCellStyle.ForeColor = options.CaptionFore;
    grid.RowHeadersDefaultCellStyle.SelectionBackColor = options.SelectedBack;
    grid.RowHeadersDefaultCellStyle.SelectionForeColor = options.SelectedFore;
    grid.RowHeadersVisible = false; grid.AllowUserToResizeRows = false; grid.AllowUserToResizeColumns = true;
    }

  /// <summary>
  /// Selection works by whole columns, with several allowed at once. The selection overlays use
  /// alpha 64 of 255, about a quarter opaque, so the cell colours stay visible beneath them.
  /// </summary>
  public static void Apply(SourceGrid.DataGrid grid, Options options) { grid.Font = options.Font; grid.ForeColor = options.CaptionFore;
    grid.BackColor = options.CaptionBack; grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    grid.SelectionMode = GridSelectionMode.Column;
    IGridSelection selection = grid.Selection;
      selection.EnableMultiSelection = true;
      SelectionBase SelecData = (selection as SelectionBase);
    SelecData.FocusBackColor = Color.FromArgb(64, options.SelectedCell);
    SelecData.BackColor = Color.FromArgb(64, options.SelectedBack);
    // The border is edited in a local variable and then assigned back, because the local holds a
    // copy of the border value, not the selection's own border.
    RectangleBorder Border = SelecData.Border;
      Border.Top.Color = Border.Bottom.Color = options.GridLine;
      Border.Left.Color = Border.Right.Color = options.GridLine;
    SelecData.Border = Border;
    // Each column's header view and data view get their colours and a border in the grid-line
    // colour on all four sides.
    foreach (DataGridColumn c in grid.Columns) {
      c.HeaderCell.View.ForeColor = options.CaptionFore;
      c.HeaderCell.View.BackColor = options.CaptionBack;
      RectangleBorder Bord = (RectangleBorder)c.HeaderCell.View.Border;
        Bord.Left.Color = Bord.Right.Color = options.GridLine;
        Bord.Top.Color = Bord.Bottom.Color = options.GridLine;
      c.HeaderCell.View.Border = Bord;
      c.DataCell.View.ForeColor = options.DataFore;
      c.DataCell.View.BackColor = options.DataBack;
      Bord = (RectangleBorder)c.DataCell.View.Border;
        Bord.Left.Color = Bord.Right.Color = options.GridLine;
        Bord.Top.Color = Bord.Bottom.Color = options.GridLine;
      c.DataCell.View.Border = Bord;
      }
    }

  public static void Apply(PropertyGrid grid, Options options) {
    // If setting the font throws a NullReferenceException, it is ignored so that the remaining
    // colours are still applied.
    try { grid.Font = options.Font; } catch(NullReferenceException) { }
    grid.LineColor = options.CaptionBack;
    grid.BackColor = options.DataBack;
    grid.ForeColor = options.DataFore;
    // Mono's PropertyGrid draws editable rows in the system text colour whatever ViewForeColor
    // says, so its own view background is kept there.
    if(Type.GetType("Mono.Runtime") == null) grid.ViewBackColor = options.DataBack;
    grid.ViewForeColor = options.DataFore;
    grid.CategoryForeColor = options.CaptionFore;
    // Mono's PropertyGrid has no category splitter colour.
    try { SplitterColor(grid, options); } catch(MissingMethodException) { }
    grid.CommandsBackColor = options.CaptionBack;
    grid.HelpForeColor = options.CaptionFore;
    grid.HelpBackColor = options.CaptionBack;
    }

  /// <summary>
  /// No inlining keeps the CategorySplitterColor reference inside this method. A runtime without
  /// that property then throws MissingMethodException when this method is compiled, which Apply can
  /// catch. If the method were inlined, the failure would arise while compiling Apply itself.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  static void SplitterColor(PropertyGrid grid, Options options) {
    grid.CategorySplitterColor = options.GridLine;
    }

  public static void Apply(TabControl tab, Options options) { tab.ShowToolTips = true; tab.Font = options.Font;
    }

  public static void Apply(TabPage page, Options options) { page.Font = options.Font;
    page.ForeColor = options.CaptionFore; page.BackColor = options.CaptionBack;
    }

  /// <summary>
  /// Columns are matched by the stored Label against DataGridView column names, and stored columns
  /// with no match are skipped. Any Align value other than Left, Center or Right leaves the
  /// alignment at NotSet.
  /// </summary>
  public static void Apply(DataGridView grid, Format.Grid format) {
    foreach(Format.Column col in format.Columns.Values) { DataGridViewColumn column = null;
      if(grid.Columns.Contains(col.Label)) column = grid.Columns[col.Label];

      if(column != null) {
        column.Width = col.Width; column.Visible = !col.Hide; column.ReadOnly = col.ReadOnly;
      
        DataGridViewContentAlignment align = DataGridViewContentAlignment.NotSet;
          switch(col.Align) {
            case Justify.Left: align = DataGridViewContentAlignment.MiddleLeft; break;
            case Justify.Center: align = DataGridViewContentAlignment.MiddleCenter; break;
            case Justify.Right: align = DataGridViewContentAlignment.MiddleRight; break;
            }
        column.DefaultCellStyle.Alignment = align;
        }
      }
    }

  /// <summary>
  /// UI columns are matched to grid columns by PropertyName. Every matched column has its sort mode
  /// set, so only the column named by ui.Sort shows an arrow and the others are reset to None.
  /// </summary>
  public static void Apply(SourceGrid.DataGrid grid, UI.Grid ui) {
    foreach(UI.Column col in ui.Columns)
      foreach(DataGridColumn datagridcolumn in grid.Columns)
        if(datagridcolumn.PropertyName == col.Label) {
          datagridcolumn.Width = col.Width;
          datagridcolumn.Visible = !col.Hide;
          ISortableHeader header = (datagridcolumn.HeaderCell.Model.FindModel(typeof(ISortableHeader)) as ISortableHeader);
            // Row 0 is the header row, so this context addresses the column's header cell.
            Position pos = new Position(0, datagridcolumn.Index);
            CellContext context0 = new CellContext(grid, pos, datagridcolumn.HeaderCell);
            DevAge.Drawing.HeaderSortStyle sort = HeaderSortStyle.None;
            if(datagridcolumn.PropertyName == ui.Sort)
              sort = (ui.Ascending ? HeaderSortStyle.Ascending : HeaderSortStyle.Descending);
            header.SetSortMode(context0, sort);
          }
    }

  /// <summary>
  /// Climbs from the selected item to the root, so an item must be selected. Only the root's direct
  /// children are visited, with category entries skipped. A label with no stored entry keeps its
  /// current state.
  /// </summary>
  public static void Apply(PropertyGrid proper, Info info){
    GridItem root;
    for(root = proper.SelectedGridItem; root.Parent != null;) root = root.Parent;
    foreach (GridItem grid in root.GridItems) if(grid.GridItemType != GridItemType.Category)
      if(info.Expand.TryGetValue(grid.Label, out var expand)) grid.Expanded = expand;
    }
      
  public static void RestoreSplit(PropertyGrid proper, Info info, int width) {
    // A stored split of 0 or less means nothing was saved, so the splitter is left where it is.
    if(info.Split > 0) {
      const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
      // The splitter is reached through non-public members found by name through reflection, so a
      // framework whose PropertyGrid lacks them yields a null FieldInfo here.
      FieldInfo field = typeof(PropertyGrid).GetField("gridView", flags);
      object gridview = field.GetValue(proper);
        MethodInfo method = gridview.GetType().GetMethod("MoveSplitterTo", flags);
        // The stored split is used only if it is at least `width`. For example, with width 150, a
        // stored 200 is used, but a stored 120 is replaced by the control's current width times
        // Info.SplitRatio.
        object arg = (info.Split >= width ? info.Split : (int)(proper.Width * Info.SplitRatio));
        method.Invoke(gridview, new Object[] { arg });
      }
    }

  /// <summary>
  /// Returns the label column width, or 0 when the non-public gridView field or InternalLabelWidth
  /// property is absent.
  /// </summary>
  private static int PropGridSplit(PropertyGrid proper) { BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
    FieldInfo field = typeof(PropertyGrid).GetField("gridView", flags);
    // Mono's PropertyGrid has no such members: the split is then 0, which saves nothing.
    object gridview = field?.GetValue(proper);
    var labelWidth = gridview?.GetType().GetProperty("InternalLabelWidth", flags);
    return labelWidth == null ? 0 : (int) labelWidth.GetValue(gridview); }

  /// <summary>
  /// Mirrors Apply(PropertyGrid, Info). Expand is cleared and then refilled from the same top-level
  /// non-category items, so entries for labels that are no longer present are dropped.
  /// </summary>
  public static void Save(PropertyGrid proper, Info info) {
    info.Split = PropGridSplit(proper);
    GridItem root;
    for(root = proper.SelectedGridItem; root.Parent != null;) root = root.Parent;
    info.Expand.Clear();
    foreach (GridItem grid in root.GridItems) if(grid.GridItemType != GridItemType.Category)
      info.Expand.Add(grid.Label, grid.Expanded);
    }

  /// <summary>
  /// Saves one entry per grid column, in grid order. Sort and Ascending are written only for a
  /// column that has a sort style. If no column is sorted, the previous info.Sort stays; if several
  /// are sorted, the last one wins.
  /// </summary>
  public static void Save(SourceGrid.DataGrid grid, UI.Grid info) { info.Columns.Clear();
    foreach (DataGridColumn c in grid.Columns) { UI.Column col = new UI.Column();
      col.Width = c.Width; col.Hide = !c.Visible;
      info.Columns.Add(col);
      col.Label = c.PropertyName;
      SourceGrid.Cells.Models.ISortableHeader header = (c.HeaderCell.Model.FindModel(typeof(SourceGrid.Cells.Models.ISortableHeader)) as SourceGrid.Cells.Models.ISortableHeader);
        SourceGrid.Position pos = new SourceGrid.Position(0, c.Index);
        SourceGrid.CellContext context0 = new SourceGrid.CellContext(grid, pos, c.HeaderCell);
        SourceGrid.Cells.Models.SortStatus status = header.GetSortStatus(context0);
          // Any style other than Descending counts as ascending.
          if(status.Style != DevAge.Drawing.HeaderSortStyle.None) { info.Sort = c.PropertyName; info.Ascending = status.Style != DevAge.Drawing.HeaderSortStyle.Descending; }
          }
    }

  }
}
