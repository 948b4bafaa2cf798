namespace RalnoTo.Questor.ProjectViewer
{
  /// <summary>
  /// Represents the cost of a concrete component.
  /// </summary>
  public sealed class ComponentCost
  {
    /// <summary>
    /// Gets the name of the cost.
    /// </summary>
    public string Name { get; internal set; }

    /// <summary>
    /// Gets the value of the cost.
    /// </summary>
    public double Value { get; internal set; }
  }
}
