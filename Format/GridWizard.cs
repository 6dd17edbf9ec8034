namespace Format {
  /// <summary>Wizard Parameters Grid</summary>
  public class GridWizard : Grid {
    /// <summary>Grid Wizard</summary>
    /// <param name="as">Grid</param>
    public GridWizard(UI.Grid @as) : base(typeof(Wizard), @as) { }
  }
}
