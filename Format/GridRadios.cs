/*
 * Binds a UI grid to the Grid base with Radio as the row type.
 */
using Types;

namespace Format
{
    public class GridRadios : Grid
    {
        public GridRadios(UI.Grid bind) : base(typeof(Radio), bind) { }
    }
}
