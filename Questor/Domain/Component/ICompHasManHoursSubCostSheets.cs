/*
 * Two contracts for components that fill man-hour cost sheets. The general one gives unit rates
 * and man-hours per unit by cost value name, with flags for fabrication, prefabrication and
 * construction. The onshore one adds per-man-hour rates, a civils rate, and construction man-hours
 * with productivity, site and winter gravel base inputs.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentHasManHoursSubCostSheetsGeneral
    {
        double CalculateUnitRate(string costValueName);
        double CalculateManHoursPerUnit(string costValueName, DataItem TimePerUnit, QUnitID qunid, int manHoursPerUnitType);

        bool Fabrication { get; }
        bool Prefabrication { get; }
        bool Construction { get; }
    }

    public interface IComponentHasManHoursSubCostSheetsOnshore
    {
        double CalculateUnitRatePerManHour(string costValueName, DataItem CostDataItem);
        double CalculateCivilsUnitRatePerManHour();
        double CalculateConstructionManHoursPerUnit(string costValueName, DataItem TimePerUnit, QUnitID qunid, int manHoursPerUnitType, bool applyProductivityFactor, bool sitePreparation, bool increasedFoundation, DataItem WinterGravelBaseFactor);
    }
}
