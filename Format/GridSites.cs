/*
 * Grid that shows Site rows by passing the Site type to Grid.
 */
using Types;
using UI;

namespace Format
{
    public class GridSites : Grid
    {
        public GridSites(UI.Grid grid)
            : base(typeof(Site), grid)
        {
        }
    }
}
