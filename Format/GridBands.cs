
/*
 * Passes the Band type and a UI.Grid to the Grid base constructor.
 */
namespace Format {
    public class GridBands :
    Grid {
        public GridBands(UI.Grid grid) :
        base(typeof(Band), grid) {
        }
    }
}
