namespace RalnoTo.Questor.ProjectViewer
{
  /// <summary>
  /// Represents a procurement strategy cost.
  /// </summary>
  public sealed class ProcurementStrategyCost
  {
    /// <summary>
    /// Gets the name.
    /// </summary>
    public string Name { get; internal set; }

    /// <summary>
    /// Gets the value.
    /// </summary>
    public string Value { get; internal set; }
  }
}
