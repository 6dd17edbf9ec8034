namespace Format
{
	public class GridHistory : Grid
	{
		public GridHistory(UI.Grid grid) : base(typeof(Format.History),grid)
		{			
			// Defaults apply only when the passed grid has no columns yet, so a layout carried
			// over from grid keeps its own visibility.
			if (grid.Columns.Count == 0) {
				Columns["Stamp"].Hide         = true;
			}
		}
	}
}
