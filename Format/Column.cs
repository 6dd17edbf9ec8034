/*
 * Holds one column's label, width, alignment, and read-only and hidden flags; every field is
 * public and stays writable after construction.
 */
namespace Format
{
    public class Column
    {
        public string Label;
        public int Width;
        public bool ReadOnly;
        public Justify Align;
        public bool Hide;

        public Column(string label, int width, bool ro, Justify j, bool hide)
        {
            Label = label;
            Width = width;
            ReadOnly = ro;
            Align = j;
            Hide = hide;
        }
    }
}
