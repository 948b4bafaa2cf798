/*
 * Holds one named metric: its name, display name, numeric value, units text and description. All
 * are fixed by the constructor, since the setters are private.
 */
namespace RalnoTo.Questor.Domain.Component.Metrics
{
  public class MetricsItem {
      public MetricsItem( string name, string displayName, double value, string units, string description )
      {
          Name = name;
          DisplayName = displayName;
          Value = value;
          Units = units;
          Description = description;
      }
      public string Name { get; private set; }
      public string DisplayName { get; private set; }
      public double Value { get; private set; }
      public string Units { get; private set; }
      public string Description { get; private set; }
    }
}
