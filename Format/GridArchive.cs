
/*
 * Passes the Archive type and a UI.Grid to the Grid base constructor.
 */
namespace Format {
    public class GridArchive :
    Grid {
        public GridArchive(UI.Grid grid) :
        base(typeof(Archive), grid) {
        }
    }
}
