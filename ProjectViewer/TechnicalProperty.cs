namespace RalnoTo.Questor.ProjectViewer
{
  using RalnoTo.Questor.Core;

  /// <summary>
  /// Represents a technical property of the Facility.
  /// </summary>
  public class TechnicalProperty
  {
    /// <summary>
    /// Gets or sets the name of this property.
    /// </summary>
    public string Name { get; internal set; }

    /// <summary>
    /// Gets or sets a value indicating whether this property is null.
    /// </summary>
    public bool IsNull { get; internal set; }

    /// <summary>
    /// Gets or sets the unit abbreviation.
    /// </summary>
    public string UnitAbbr { get; internal set; }

    /// <summary>
    /// Gets or sets the default unit abbreviation.
    /// </summary>
    public string DefaultUnitAbbr { get; internal set; }

    /// <summary>
    /// Gets or sets the value.
    /// </summary>
    public double? Value { get; internal set; }

    /// <summary>
    /// Gets or sets the value in the default unit.
    /// </summary>
    public double? ValueInDefaultUnit { get; internal set; }

    /// <summary>
    /// Gets or sets the type.
    /// </summary>
    public QValueType Type { get; internal set; }

    /// <summary>
    /// Gets or sets the unit identifier.
    /// </summary>
    internal QUnitID UnitID { get; set; }   

    /// <summary>
    /// Gets or sets the default unit identifier.
    /// </summary>
    internal QUnitID DefaultUnitID { get; set; }

    /// <summary>
    /// Gets or sets the name of the Q value.
    /// </summary>
    internal string QValueName { get; set; }
  }
}
