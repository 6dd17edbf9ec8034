namespace Format {
  /// <summary>Wizard Parameters Grid</summary>
  public class GridWizard : Grid {
    /// <summary>Grid Wizard</summary>
    /// <param name="grid">Grid</param>
    public GridWizard(UI.Grid grid) : base(typeof(Wizard), grid) { }
  }
}
