namespace Format {
   public class GridCalls : Grid {
      public GridCalls(UI.Grid screen) : base(typeof(Call),screen) {
         // Columns only exist once the screen has some, so hiding is skipped for an empty screen.
         if(screen.Columns.Count != 0) {
            Columns["i18n/Grid/Alpha"].Hide = true;
            Columns["i18n/Grid/Control"].Hide =
               Columns["i18n/Grid/Follow"].Hide = true;
         }
      }
   }
}
