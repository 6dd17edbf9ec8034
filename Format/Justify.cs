namespace Format {
  /// <summary>Justify Options</summary>
  public enum Justify { 
    /// <summary>Left</summary>
    Left,
    /// <summary>Center</summary>
    Center,
    /// <summary>Right</summary>
    Right
  }
}
