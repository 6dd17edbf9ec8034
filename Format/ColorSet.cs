using System.ComponentModel;
using System.Drawing;

namespace Format {
  /// <summary>Color set of word patterns</summary>
  public class ColorSet {
    /// <summary>Color set provider</summary>
    [Browsable (false)]
    public Types.ColorSet Bind { get; private set; }
    /// <summary>Patterns label</summary>
    [Description ("Label for a set of patterns"), DisplayName ("Label"), Category ("Set")]
    public string Label { get { return Bind.Label; } set { Bind.Label = value; } } 
    /// <summary>Apply color to patterns</summary>
    [Description ("Text foreground color"), DisplayName ("Color"), Category ("Set")]
    public Color Color { get { return Options.FromRGB (Bind.Color); } set { Bind.Color = value.ToArgb (); } }
    /// <summary>New patterns</summary>
    /// <param name="bind">Patterns to bind</param>
    public ColorSet (Types.ColorSet bind) : base () { Bind = bind; }
  }
}
