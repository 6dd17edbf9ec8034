namespace Format {
   public class GridCalls : Grid {
      public GridCalls(UI.Grid screen) : base(typeof(Call),screen) {
      }
   }
}
