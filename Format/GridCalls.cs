/*
 * Grid of Call rows, built on the given UI grid.
 */
namespace Format {
   public class GridCalls : Grid {
      public GridCalls(UI.Grid grid) : base(typeof(Call),grid) {
      }
   }
}
