namespace Format
{
	public class GridHistory : Grid
	{
		public GridHistory(UI.Grid c) : base(typeof(Format.History),c)
		{			
			// Defaults apply only when the passed grid has no columns yet, so a layout carried
			// over from c keeps its own visibility.
			if (c.Columns.Count == 0) {
				Columns["Stamp"].Hide         = true;
			}
		}
	}
}
