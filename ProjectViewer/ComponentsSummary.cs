/*
 * Turns a facility's Component elements into a name-keyed summary of either capital or
 * decommissioning costs. ParseCapex and ParseDecommissioning differ only in which child element
 * ParseComponent reads costs from. Each matching component becomes a Component holding its
 * sub-costs by name. The summary then gets the sum of component totals and, when a boe figure is
 * given, the cost per boe.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Globalization;

namespace RalnoTo.Questor.ProjectViewer
{
  /// <summary>
  /// Represents the cost of a facility. Inherits Dictionary of Component.
  /// </summary>
  public sealed class ComponentsSummary : Dictionary<string, Component>
  {
    internal static ComponentsSummary ParseCapex(XElement element, double? boe) {
      return ParseComponent(element, true, boe);
    }

    internal static ComponentsSummary ParseDecommissioning(XElement element, double? boe) {
      return ParseComponent(element, false, boe);
    }

    private static readonly CultureInfo _culture = CultureInfo.InvariantCulture;

    /// <summary>
    /// Components lacking the chosen cost element are skipped, and a null element or no matching
    /// component yields null rather than an empty summary.
    /// </summary>
    private static ComponentsSummary ParseComponent(XElement element, bool capex, double? boe) {
      var cProject = new ComponentsSummary();
      var strCostTag = capex ? "Costs" : "DecommissioningCosts";

      if (element != null) {
        var components = element.Elements("Component");

        foreach (var component in components) {
          if (component.Element(strCostTag) != null) {
            var cComponent = new Component();
            cComponent.Name = component.Attribute("Name").Value;
            cComponent.Alias = component.Attribute("Alias").Value;
            cComponent.Type = component.Attribute("Type").Value;

            cComponent.TotalCost = Convert.ToDouble(component.Element(strCostTag).Attribute("TotalCost").Value, _culture);

            foreach (var cc in component.Elements(strCostTag).Elements("SubCost")) {
              var cost = new ComponentCost();

              cost.Name = cc.Attribute("Name").Value;
              cost.Value = Convert.ToDouble(cc.Attribute("Cost").Value, _culture);
              // Sub-costs are scaled by a million, so Cost="2.5" becomes 2,500,000, while the
              // component's TotalCost is read unscaled.
              cost.Value = cost.Value* Math.Pow(10, 6);

              // Add throws on a repeated key: sub-cost names clash regardless of case, component
              // names only on an exact match.
              cComponent.Add(cost.Name, cost);
            }
            cProject.Add(cComponent.Name, cComponent);
          }
        }
      }

      if (cProject.Count == 0) {
        return null;
      }
      cProject.Total = cProject.Values.Sum(cm => cm.TotalCost);
      if (boe != null) {
        // With no boe, CostBoe stays 0; a zero boe gives infinity, or NaN when Total is also zero.
        cProject.CostBoe = cProject.Total/boe.Value;
      }
      
      return cProject;
    }

    /// <summary>
    /// Gets the total cost of the facility.
    /// </summary>
    public double Total { get; internal set; }

    /// <summary>
    /// Gets the total cost of boe.
    /// </summary>
    public double CostBoe { get; internal set; }

  }
}
