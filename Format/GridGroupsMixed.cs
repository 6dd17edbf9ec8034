/*
 * Grid specialization whose rows are built as GroupMixed wrappers.
 */
namespace Format
  {
  public class GridGroupsMixed : Grid
    {
    public GridGroupsMixed (UI.Grid grid)
                : base (typeof (GroupMixed), grid)
      {
      }
    }
  }
