/*
 * Builds a grid over the given UI grid, using Patch as its row type.
 */
using System.Reflection.Emit;
using System.Windows.Forms;

namespace Format
{
	using UI;

	// ----------------------------------------------------

	public class GridPatches : Grid
	{
		public GridPatches(UI.Grid grid) : base(typeof(Patch), grid) {}
	}
}
