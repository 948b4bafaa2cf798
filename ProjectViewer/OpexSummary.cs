/*
 * Turns an OPEX XML element into a dictionary of cost rows keyed by display labels. Parse reads
 * each Cost child into an OpexCost and renames its key through GetDisplayName. When a BOE figure
 * is given, it then adds a per-BOE row computed from the renamed grand total, so the renaming has
 * to happen before that lookup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace RalnoTo.Questor.ProjectViewer
{
    /// <summary>
    /// Keys are display labels, but each value's Name keeps the raw CostName from the XML, so the
    /// key and Name differ for renamed categories.
    /// </summary>
    public sealed class OpexSummary : Dictionary<string, OpexCost>
    {
        private static readonly CultureInfo _culture = CultureInfo.InvariantCulture;

        /// <summary>
        /// Returns null when the element has no child elements of any kind. The CostName and
        /// TotalCost attributes are read with no fallback. Numbers parse with the invariant
        /// culture, so "1234.5" reads as 1234.5 whatever the user's locale.
        /// </summary>
        internal static OpexSummary Parse(XElement element, double? boe)
        {
            if (!element.Elements().Any())
            {
                return null;
            }

            var summary = new OpexSummary();
            if (element != null)
            {
                foreach (var category in
                    element.Elements("Cost")
                        .Select(costEl => new OpexCost
                                              {
                                                  Name = costEl.Attribute("CostName").Value,
                                                  TotalCost = Convert.ToDouble(costEl.Attribute("TotalCost").Value, _culture),
                                                  CostPerYear = costEl.Elements("Year").Select(cpy => Convert.ToDouble(cpy.Value, _culture)).ToList()
                                              }))
                {
                    string name = GetDisplayName(category.Name);
                    // Indexer assignment, so a later Cost that maps to the same label replaces the
                    // earlier one.
                    summary[name] = category;
                }
                if (boe != null)
                {
                    // Needs a cost whose raw name was "Grand total operating cost"; otherwise the
                    // indexer throws KeyNotFoundException. Example: a total of 1200 with boe 400
                    // gives 3. Add throws if the label is already present, and the derived row has
                    // an empty per-year list.
                    summary.Add("OPEX cost / BOE",
                                new OpexCost
                                    {
                                        Name = "OPEX cost / BOE",
                                        TotalCost = summary["Total OPEX expenditure"].TotalCost / boe.Value,
                                        CostPerYear = new List<double>()
                                    });
                }
            }

            return summary;
        }

        /// <summary>
        /// Unlisted names, and the cases that map to themselves, come back unchanged.
        /// </summary>
        private static string GetDisplayName(string name)
        {
            switch (name)
            {
                case "Operating personnel costs":
                    return "Personnel";
                case "Grand total operating cost":
                    return "Total OPEX expenditure";
                case "Inspection & maintenance costs":
                    return "Inspection & maintenance";
                case "Logistics & consumables costs":
                    return "Logistics & cons";
                case "Well costs":
                    return "Well costs";
                case "Insurance costs":
                    return "Insurance";
                case "Direct costs total":
                    return "Sub total (direct costs)";
                case "Field/project costs":
                    return "Field / project";
                case "Tariffs paid":
                    return "Tariffs paid";
                case "Tariffs received":
                    return "Tariffs received";
                case "CO2 emission taxes":
                    return "CO2 emission taxes";
                case "Leases":
                    return "Leases";
                default:
                    return name;
            }
        }
    }

    public sealed class OpexCost
    {
        public List<double> CostPerYear { get; internal set; }
        public double TotalCost { get; internal set; }
        public string Name { get; internal set; }
    }
}
