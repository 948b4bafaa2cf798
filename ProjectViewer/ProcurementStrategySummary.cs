/*
 * Builds the onshore or offshore procurement strategy table from a parent element. ParseOffshore
 * and ParseOnshore walk the Cost children of their section the same way. The Cost whose CostName
 * matches the section name fills the summary's Name, Currency and CurrencyExchangeRate. Every
 * other Cost is stored under a readable label from GetDisplayName, with the Cost's Name attribute
 * as its value.
 */
namespace RalnoTo.Questor.ProjectViewer
{
  using System.Collections.Generic;
  using System.Globalization;
  using System.Xml.Linq;

  /// <summary>
  /// Represents a procurment strategy summary (either on or off shore).
  /// </summary>
  public sealed class ProcurementStrategySummary : Dictionary<string, ProcurementStrategyCost>
  {
    internal static ProcurementStrategySummary ParseOffshore(XElement element) {
      ProcurementStrategySummary summary = null;

      // Without an Offshore child the result is null; a section with no Cost children gives an
      // empty summary.
      if (element.Element("Offshore") != null) {
        summary = new ProcurementStrategySummary();

        foreach (var cost in element.Element("Offshore").Elements("Cost")) {
          var procurmentStrategy = new ProcurementStrategyCost();

          procurmentStrategy.Name = cost.Attribute("CostName").Value;
          procurmentStrategy.Value = cost.Attribute("Name").Value;
          // The comparison upper-cases CostName, so "Offshore" also counts as the header row; that
          // row is kept out of the dictionary, and if several match, the last one sets the fields.
          if (procurmentStrategy.Name.ToUpper()=="OFFSHORE")
          {
           summary.Name = cost.Attribute("Name").Value;
           summary.Currency = cost.Attribute("CurrencyAbbr").Value;
           // The rate is parsed with invariant culture, so "1.25" reads as 1.25 whatever the
           // machine's locale.
           summary.CurrencyExchangeRate = double.Parse(cost.Attribute("CurrencyConversion").Value.ToString(), CultureInfo.InvariantCulture);
          }
          else
          {
            string displayName = GetDisplayName(procurmentStrategy.Name);
            // Add throws if two costs resolve to the same label, e.g. two CostName="DesignAndPM"
            // entries.
            summary.Add(displayName, procurmentStrategy);
          }
        }
      }

      return summary;
    }

    internal static ProcurementStrategySummary ParseOnshore(XElement element) {
      ProcurementStrategySummary summary = null;
      if (element.Element("Onshore") != null) {
        summary = new ProcurementStrategySummary();

        foreach (var cost in element.Element("Onshore").Elements("Cost")) {
          var procurmentStrategy = new ProcurementStrategyCost();

          procurmentStrategy.Name = cost.Attribute("CostName").Value;
          procurmentStrategy.Value = cost.Attribute("Name").Value;
          // Same header rule as the offshore case, matched against ONSHORE.
          if (procurmentStrategy.Name.ToUpper()=="ONSHORE")
          {
            summary.Name = cost.Attribute("Name").Value;
            summary.Currency = cost.Attribute("CurrencyAbbr").Value;
            summary.CurrencyExchangeRate = double.Parse(cost.Attribute("CurrencyConversion").Value.ToString(), CultureInfo.InvariantCulture);
          }
          else
          {
            string displayName = GetDisplayName(procurmentStrategy.Name);
            summary.Add(displayName, procurmentStrategy);
          }
        }
      }

      return summary;
    }

    /// <summary>
    /// Maps known cost names to labels by exact, case-sensitive match; any other name passes
    /// through unchanged, e.g. "Opex" gives "OPEX" but "opex" stays "opex".
    /// </summary>
    private static string GetDisplayName(string name)
    {
      switch (name)
      {
        case "DesignAndPM":
          return "Design & project management";
        case "Certification":
          return "Insurance and certification";
        case "Installation":
          return "Installation";
        case "Linepipe":
          return "Linepipe";
        case "Materials":
          return "Materials";
        case "Prefabrication":
          return "Prefabrication";
        case "Construction":
          return "Construction";
        case "Contingency":
          return "Contingency";
        case "Equipment":
          return "Equipment";
        case "Fabrication":
          return "Fabrication";
        case "Freight":
          return "Freight";
        case "Opex":
          return "OPEX";
        default:
          return name;
      }

    }

    /// <summary>
    /// Gets the currency.
    /// </summary>
    public string Currency { get; internal set; }
    public double CurrencyExchangeRate { get; internal set; }
    public string Name { get; internal set; }
  }
}
