/*
 * Builds a two-level table of yearly investment figures from XML. The outer dictionary maps a
 * category display name to a category, and each category maps a value display name to its list of
 * per-year numbers. Parse reads the cost groups, the production group and an optional CO2 quantity
 * group under YearlyData, turning XML element names into display names with GetDisplayName.
 * Production and CO2 values keep the figures in their source unit and also a copy converted to
 * each unit category's default unit. ChangeDefaultUnitSet recomputes only those converted copies
 * from the stored source units.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

using System.Xml.Linq;
using RalnoTo.Questor.Core;
using FarPoint.Win.Spread.Model;

namespace RalnoTo.Questor.ProjectViewer
{
    public sealed class InvestmentProfileSummary : Dictionary<string, InvestmentProfileCategory>
    {
        /// <summary>
        /// Numbers in the XML are parsed with the invariant culture, so "1.5" is read the same
        /// whatever the user's regional settings.
        /// </summary>
        static readonly CultureInfo _culture = CultureInfo.InvariantCulture;
        const char _separator = ';';
        /// <summary>
        /// Source units of the production and CO2 figures, kept so ChangeDefaultUnitSet can convert
        /// the raw values again.
        /// </summary>
        QUnit _liquidProductionUnit, _gasProductionUnit, _CO2QuantityUnit;

        internal static InvestmentProfileSummary Parse(
            XElement element
          , QUnit liquidProductionUnit
          , QUnit gasProductionUnit
          , QUnit CO2QuantityUnit)
        {
            // A null element, or one with no child elements, gives null rather than an empty
            // summary.
            if (element == null || !element.Elements().Any())
            {
                return null;
            }

            var ipp = new InvestmentProfileSummary
            {
                _gasProductionUnit = gasProductionUnit,
                _liquidProductionUnit = liquidProductionUnit,
                _CO2QuantityUnit = CO2QuantityUnit
            };

            // YearlyData and Costs must both exist here; each child of Costs becomes one category.
            foreach (XElement costElement in element.Element("YearlyData").Element("Costs").Elements())
            {
                var category = new InvestmentProfileCategory
                {
                    Category = GetDisplayName(costElement.Name.LocalName),
                };

                foreach (XElement valueElement in costElement.Elements())
                {
                    var name = GetDisplayName(valueElement.Name.LocalName);

                    // Values are split on ';', empty pieces such as those from a trailing
                    // separator are dropped, and each value is scaled by 1,000,000. Example:
                    // "1.5;2;" gives 1500000 and 2000000. Assigning through the indexer means a
                    // repeated name replaces the earlier value.
                    category[name] = new InvestmentProfileValue
                    {
                        Name = name,
                        ValuePerYear = (
                                from s in valueElement.Value.Split(_separator)
                                where s.Length > 0
                                select Convert.ToDouble(s, _culture) * 1000000).ToList()
                    };
                }

                // A later category with the same display name replaces an earlier one.
                ipp[category.Category] = category;
            }

            var productionElement = element.Element("YearlyData").Element("Production");
            {
                var category = new InvestmentProfileCategory
                    {
                        Category = GetDisplayName(productionElement.Name.LocalName),
                    };
                ipp[category.Category] = category;

                // Runs before the production values are created, since each one is converted to
                // the default unit as it is built.
                TechnicalDetailsSummary.LoadDefaultUnitSet();
                foreach (XElement valueElement in productionElement.Elements())
                {
                    var name = GetDisplayName(valueElement.Name.LocalName);
                    // Only elements named Liquid_MMbblyr, Cond_MMbblyr or Gas_Bscfyr map to names
                    // that CreateProductionValue accepts; any other child makes it throw.
                    category[name] = CreateProductionValue(ipp, valueElement, name);
                }
            }

            var CO2EmissionQuantities = element.Element("YearlyData").Element("CO2EmissionQuantities");
            // The CO2 group may be missing; then no "CO2 emitted" category is added, which
            // ChangeDefaultUnitSet checks for.
            if(CO2EmissionQuantities != null)
            {
                var category = new InvestmentProfileCategory
                {
                    Category = GetDisplayName(CO2EmissionQuantities.Name.LocalName),
                };
                ipp[category.Category] = category;

                TechnicalDetailsSummary.LoadDefaultUnitSet();
                foreach (XElement valueElement in CO2EmissionQuantities.Elements())
                {
                    var name = GetDisplayName(valueElement.Name.LocalName);
                    category[name] = CreateCO2QuantityValue(ipp, valueElement, name);
                }
            }
            return ipp;
        }

        /// <summary>
        /// Recomputes the default-unit copies of the production and CO2 figures from the untouched
        /// source-unit values, reading each category's current default unit from CoreUnitDatabase;
        /// the source values and Unit stay as they are.
        /// </summary>
        public void ChangeDefaultUnitSet()
        {
            // Parse always adds the "Production" category, so this lookup succeeds on any summary
            // built by Parse.
            foreach (var productionValue in this["Production"].Values.OfType<InvestmentProfileProductionValue>())
            {
                QUnitCategoryID qUnitCategoryID;
                QUnit qUnit;
                // IsLiquid is set only for Oil and Condensate, so anything else is treated as gas
                // here.
                if (productionValue.IsLiquid)
                {
                    qUnitCategoryID = QUnitCategoryID.OilVolume;
                    qUnit = _liquidProductionUnit;
                }
                else
                {
                    qUnitCategoryID = QUnitCategoryID.GasStandardVolume;
                    qUnit = _gasProductionUnit;
                }
                QUnit defaultQUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(qUnitCategoryID).DefaultQUnit;
                productionValue.DefaultUnitValuePerYear = productionValue.ValuePerYear.Select(
                    value => CoreUnitDatabase.Convert(qUnitCategoryID, qUnit.ID, defaultQUnit.ID, value)).ToList();
                productionValue.DefaultUnit = ProfileTotalUnits(defaultQUnit.Abbr);
            }

            if (ContainsKey("CO2 emitted"))
            {
                foreach (var CO2EmittedValue in this["CO2 emitted"].Values.OfType<InvestmentProfileProductionValue>())
                {
                    QUnitCategoryID qUnitCategoryID = QUnitCategoryID.MassLarge;
                    QUnit qUnit = _CO2QuantityUnit;

                    QUnit defaultQUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(qUnitCategoryID).DefaultQUnit;
                    CO2EmittedValue.DefaultUnitValuePerYear = CO2EmittedValue.ValuePerYear.Select(
                        value => CoreUnitDatabase.Convert(qUnitCategoryID, qUnit.ID, defaultQUnit.ID, value)).ToList();
                    // The CO2 default unit keeps its abbreviation as is, matching
                    // CreateCO2QuantityValue, while production units lose their "/yr" suffix.
                    CO2EmittedValue.DefaultUnit = defaultQUnit.Abbr;
                }
            }
        }

        static InvestmentProfileProductionValue CreateProductionValue(
              InvestmentProfileSummary ippSummary
            , XElement valueElement
            , string name)
        {

            // Production figures are kept as given, without the 1,000,000 scaling applied to
            // costs.
            var valuePerYear = (from s in valueElement.Value.Split(_separator)
                    where s.Length > 0
                    select Convert.ToDouble(s, _culture)
                    ).ToList();

            bool isLiquid = false;
            QUnitCategoryID qUnitCategoryID;
            QUnit qUnit;

            // Name is the display name from GetDisplayName, so Oil and Condensate share the liquid
            // unit and the OilVolume category.
            switch (name)
            {
                case "Oil":
                case "Condensate":
                    isLiquid = true;
                    qUnitCategoryID = QUnitCategoryID.OilVolume;
                    qUnit = ippSummary._liquidProductionUnit;
                    break;
                case "Gas":
                    qUnit = ippSummary._gasProductionUnit;
                    qUnitCategoryID = QUnitCategoryID.GasStandardVolume;
                    break;
                default:
                    throw new ApplicationException("Unexpected production value name!");
            }
            QUnit defaultQUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(qUnitCategoryID).DefaultQUnit;
            // Each yearly value is converted from the source unit to the category default, e.g.
            // liquid figures from _liquidProductionUnit to the OilVolume default; the list keeps
            // the same length and order as valuePerYear.
            var defaultValuesPerYear = valuePerYear.Select(value => CoreUnitDatabase.Convert(qUnitCategoryID, qUnit.ID, defaultQUnit.ID, value)).ToList();

            return new InvestmentProfileProductionValue()
            {
                Name = name,
                ValuePerYear = valuePerYear,
                DefaultUnitValuePerYear = defaultValuesPerYear,
                IsLiquid = isLiquid,
                Unit = ProfileTotalUnits(qUnit.Abbr),
                DefaultUnit = ProfileTotalUnits(defaultQUnit.Abbr),
            };
        }

        /// <summary>
        /// Strips the text from the last "/yr" onward, turning a rate unit into a total unit:
        /// "MMbbl/yr" becomes "MMbbl". A unit with no "/yr", or one that starts with it (index 0),
        /// comes back unchanged.
        /// </summary>
        static string ProfileTotalUnits(string profileUnits)
        {
            var result = profileUnits;
            if (result.LastIndexOf("/yr") > 0)
            {
                result = result.Substring(0, result.LastIndexOf("/yr"));
            }
            return result;
        }

        /// <summary>
        /// Builds a CO2 value like CreateProductionValue does, but always with the MassLarge
        /// category and _CO2QuantityUnit as the source unit and IsLiquid false, whatever the
        /// element name.
        /// </summary>
        static InvestmentProfileProductionValue CreateCO2QuantityValue(
              InvestmentProfileSummary ippSummary
            , XElement valueElement
            , string name)
        {
            var valuePerYear = (from s in valueElement.Value.Split(_separator)
                    where s.Length > 0
                    select Convert.ToDouble(s, _culture)
                    ).ToList();

            bool isLiquid = false;
            QUnitCategoryID qUnitCategoryID;
            QUnit qUnit;
            qUnitCategoryID = QUnitCategoryID.MassLarge;
            qUnit = ippSummary._CO2QuantityUnit;
            QUnit defaultQUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(qUnitCategoryID).DefaultQUnit;
            var defaultValuesPerYear = valuePerYear.Select(value => CoreUnitDatabase.Convert(qUnitCategoryID, qUnit.ID, defaultQUnit.ID, value)).ToList();

            return new InvestmentProfileProductionValue()
            {
                Name = name,
                ValuePerYear = valuePerYear,
                DefaultUnitValuePerYear = defaultValuesPerYear,
                IsLiquid = isLiquid,
                Unit = qUnit.Abbr,
                DefaultUnit = defaultQUnit.Abbr,
            };
        }

        /// <summary>
        /// Maps XML element names to the labels used as dictionary keys; unknown names pass through
        /// unchanged. Both CO2EmissionQuantities and CO2Emissions_TeYr give "CO2 emitted", while
        /// the cost element CO2Emissions gives "CO2 tax".
        /// </summary>
        static string GetDisplayName(string name)
        {
            switch (name)
            {
                case "Opex": return "Operating costs";
                case "ExplorationAndAppraisal": return "Exploration & appraisal";
                case "CapitalCosts": return "Facilities costs";
                case "Production": return "Production";
                case "ProductionDrilling": return "Production drilling";
                case "Fixed": return "Fixed OPEX";
                case "Mods": return "Mods";
                case "Tariffs": return "Tariffs";
                case "Leases": return "Leases";
                case "CO2Emissions": return "CO2 tax";
                case "Intangible": return "Intangible";
                case "Tangible": return "Tangible";
                case "Liquid_MMbblyr": return "Oil";
                case "Gas_Bscfyr": return "Gas";
                case "Cond_MMbblyr": return "Condensate";
                case "Appraisal": return "Appraisal";
                case "Exploration": return "Exploration";
                case "Seismic": return "Seismic";
                case "WellTest": return "Well test";
                case "Facilities": return "Facilities";
                case "Floaters": return "Floaters";
                case "Infrastructure": return "Infrastructure";
                case "OtherFacilities": return "Other facilities";
                case "Pipelines": return "Pipelines";
                case "ProductionFacilities": return "Production facilities";
                case "ProductionFacilitiesOnly": return "Production facilities only";
                case "RegasFacilities": return "Regas facilities";
                case "Structures": return "Structures";
                case "Subsea": return "Subsea";
                case "Terminals": return "Terminals";
                case "Topsides": return "Topsides";
                case "WellpadGroups": return "Wellpad groups";
                case "Decommissioning": return "Decommissioning";
                case "CO2EmissionQuantities": return "CO2 emitted";
                case "CO2Emissions_TeYr": return "CO2 emitted";
                case "ProjectCosts": return "Project costs";
                default: return name;
            }
        }
    }

    /// <summary>
    /// Maps a value's display name to its figures; Category holds the same key this category has in
    /// the summary.
    /// </summary>
    public sealed class InvestmentProfileCategory : Dictionary<string, InvestmentProfileValue>
    {
        public string Category { get; internal set; }
    }

    public class InvestmentProfileValue
    {
        public List<double> ValuePerYear { get; internal set; }
        public string Name { get; internal set; }

        /// <summary>
        /// Sum of all years in the values' own scale; an empty list gives 0.
        /// </summary>
        public double Total { get { return ValuePerYear.Sum(); } }
    }

    public class InvestmentProfileProductionValue : InvestmentProfileValue
    {
        public List<double> DefaultUnitValuePerYear { get; internal set; }
        public string Unit { get; internal set; }
        public string DefaultUnit { get; internal set; }
        /// <summary>
        /// True for Oil and Condensate; ChangeDefaultUnitSet uses it to pick between the liquid and
        /// the gas source unit.
        /// </summary>
        internal bool IsLiquid { get; set; }

        //summary totals in default units
        public double DefaultUnitTotal { get { return DefaultUnitValuePerYear.Sum(); } }
    }
}
