/*
 * Grid set up to show ChannelAnalog rows on a UI.Grid.
 */
namespace Format {
	public class GridChannels : Grid {
		public GridChannels(UI.Grid grid) : base(typeof(ChannelAnalog), grid) { }
	}
}
