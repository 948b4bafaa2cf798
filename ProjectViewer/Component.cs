namespace RalnoTo.Questor.ProjectViewer
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Represents one of the different Components of the Facility.
  /// Inherits Dictionary of ComponentCost.
  /// </summary>
  public sealed class Component : Dictionary<string, ComponentCost>
  {
    /// <summary>
    /// Initializes a new instance of the Component class.
    /// </summary>
    public Component()
      : base(StringComparer.InvariantCultureIgnoreCase)
    {
    }

    /// <summary>
    /// Gets the total cost of this component.
    /// </summary>
    public double TotalCost { get; internal set; }

    /// <summary>
    /// Gets the name of this component.
    /// </summary>
    public string Name { get; internal set; }

    /// <summary>
    /// Gets the alias of this component.
    /// </summary>
    public string Alias { get; internal set; }

    /// <summary>
    /// Gets the type of this component.
    /// </summary>
    public string Type { get; internal set; }
  }
}
