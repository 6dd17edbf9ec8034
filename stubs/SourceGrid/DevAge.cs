// Stand-in for the DevAge part of the SourceGrid/DevAge grid library, which no registry serves.
// Written from the program's callers: alignment and border types, the column attributes that the
// Format rows carry, and the namespaces that the program imports.
using System;
using System.Drawing;

namespace DevAge.Drawing
{
	/// <summary>Cell content alignment, with the values of System.Drawing.ContentAlignment.</summary>
	public enum ContentAlignment
	{
		TopLeft = 1,
		TopCenter = 2,
		TopRight = 4,
		MiddleLeft = 16,
		MiddleCenter = 32,
		MiddleRight = 64,
		BottomLeft = 256,
		BottomCenter = 512,
		BottomRight = 1024,
	}

	/// <summary>Sort mark shown in a column header.</summary>
	public enum HeaderSortStyle
	{
		None,
		Ascending,
		Descending,
	}

	/// <summary>A cell border.</summary>
	public interface IBorder
	{
	}

	/// <summary>One side of a border.</summary>
	public struct BorderLine
	{
		public Color Color;
	}

	/// <summary>A border with four sides; a value type, so callers change a copy and assign it back.</summary>
	public struct RectangleBorder : IBorder
	{
		public BorderLine Top;
		public BorderLine Bottom;
		public BorderLine Left;
		public BorderLine Right;
	}
}

namespace DevAge.Text.FixedLength
{
	/// <summary>Default width in pixels of the grid column that shows the property.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class WidthAttribute : Attribute
	{
		public WidthAttribute(int width) { Width = width; }

		public int Width { get; }
	}

	/// <summary>Alignment of the property's cells in a grid column.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class AlignmentAttribute : Attribute
	{
		public AlignmentAttribute(DevAge.Drawing.ContentAlignment alignment) { Alignment = alignment; }

		public DevAge.Drawing.ContentAlignment Alignment { get; }
	}

	/// <summary>Whether the property's grid column starts hidden.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class HiddenAttribute : Attribute
	{
		public HiddenAttribute(bool hide) { Hide = hide; }

		public bool Hide { get; }
	}
}

// The program imports these namespaces and uses nothing from them; each holds one internal type
// so that it exists (DevAge, DevAge.Text and DevAge.Windows exist through the ones below them).
namespace DevAge.ComponentModel.Validator { internal static class Namespace { } }
namespace DevAge.Windows.Forms { internal static class Namespace { } }
namespace SourceGrid.Cells.Editors { internal static class Namespace { } }
