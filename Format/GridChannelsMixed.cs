/*
 * Grid set up to show ChannelMixed rows in the given UI grid.
 */
namespace Format
{
	public class GridChannelsMixed : Grid
	{
		public GridChannelsMixed(UI.Grid grid): base(typeof(ChannelMixed), grid)
		{ }
	}
}
