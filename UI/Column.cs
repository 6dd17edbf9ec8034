/*
 * Holds one grid column's label, width and hidden flag as plain settable values with no
 * validation.
 */
namespace UI
{
	public class Column
	{
		private string label;
		private int width;
		private bool hide;

		public string Label
		{
			get
			{
				return this.label;
			}
			set
			{
				this.label = value;
			}
		}

		public int Width
		{
			get
			{
				return this.width;
			}
			set
			{
				this.width = value;
			}
		}

		public bool Hide
		{
			get
			{
				return this.hide;
			}
			set
			{
				this.hide = value;
			}
		}
	}
}
