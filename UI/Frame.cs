/*
 * Holds a rectangle's position and size as Left, Top, Wide and High, plus a Minimized flag. All
 * are plain settable fields with no validation or derived values.
 */
namespace UI
{
	public class Frame
	{
		private int left;
		private int top;
		private int wide;
		private int high;
		private bool minimized;

		public int Left
		{
			get
			{
				return this.left;
			}
			set
			{
				this.left = value;
			}
		}

		public int Top
		{
			get
			{
				return this.top;
			}
			set
			{
				this.top = value;
			}
		}

		public int Wide
		{
			get
			{
				return this.wide;
			}
			set
			{
				this.wide = value;
			}
		}

		public int High
		{
			get
			{
				return this.high;
			}
			set
			{
				this.high = value;
			}
		}

		public bool Minimized
		{
			get
			{
				return this.minimized;
			}
			set
			{
				this.minimized = value;
			}
		}
	}
}
