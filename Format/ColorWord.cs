using System.ComponentModel;
using Types;

namespace Format {
  /// <summary>Color word pattern</summary>
  public class ColorWord : INotifyPropertyChanged {
    /// <summary>Word pattern to match</summary>
    [Browsable (false)]
    public Types.ColorWord Bind { get; private set; }
    /// <summary>Word pattern to match</summary>
    [Description ("Word pattern to match"), DisplayName ("Pattern"), Category ("Word")]
    public string Pattern { get { return Bind.Word; } set { Bind.Word = value; } } 
    /// <summary>Match word case</summary>
    [Description ("True to match case of pattern letters"), DisplayName ("Match Case"), Category ("Word")]
    public bool MatchCase { get { return Bind.CaseMatch; } set { Bind.CaseMatch = value; } } 
    /// <summary>Changed notification</summary>
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>Field Changed</summary>
    public global::System.Action<ColorWord, string> Changed;
    /// <summary>Field Removed</summary>
    public global::System.Action<ColorWord, string> Removed;
    /// <summary>New Words</summary>
    /// <param name="word">Words to bind</param>
    public ColorWord(Types.ColorWord word) {
      // Keeps the wrapped object; Pattern and MatchCase read and write it directly, so edits made
      // through this wrapper land on the bound words.
      Bind = word;
      // Chains onto any existing Changed delegate instead of replacing it, so other listeners on
      // the bound words keep firing.
      word.Changed = word.Changed + Bind_Changed;
      word.Removed = word.Removed + Bind_Removed;
    }
    /// <summary>Bind_Changed</summary>
    /// <param name="word">Words</param>
    /// <param name="field">Field</param>
    void Bind_Changed (Types.ColorWord word, string field) {
      // Re-raises with this wrapper as sender, so listeners get the wrapper instead of the bound
      // words; the field name passes through unchanged.
      if (Changed != null) Changed (this, field);
    }
    /// <summary>Bind_Removed</summary>
    /// <param name="word">Words</param>
    /// <param name="field">Field</param>
    void Bind_Removed (Types.ColorWord word, string field) {
      // Same relay as Changed; nothing happens when no Removed handler is set.
      if (Removed != null) Removed (this, field);
    }
    /// <summary>Compare Patterns</summary>
    /// <param name="left">Left pattern</param>
    /// <param name="right">Right pattern</param>
    /// <returns>Order by pattern</returns>
    public static int Compare (ColorWord left, ColorWord right) { return Types.ColorWord.Compare (left.Bind, right.Bind); }
  }
}
