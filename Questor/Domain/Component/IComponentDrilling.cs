/*
 * Drilling component queries: well counts by type, and flow rates and reservoir conditions as
 * plain numbers. It also gives the production and injection well counts as QValues, the drilling
 * profile type, protection and assignment flags, and fugitive oil and gas well counts.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentDrilling
    {
        int WellsProductionAll();
        int WellsProductionOnly();
        int WellsHost();
        int WellsMultilateral();
        int WellsGasInjection();
        int WellsWaterInjection();

        double OilFlowBblPerDay();
        double WaterInjectionBblPerDay();
        double GasInjectionMMscfd();
        double GasProductionMMscfd();
        double ReservoirPressureBars();
        double ReservoirTemperatureDegC();

        QValue QWellsProduction();
        QValue QWellsGasInjection();
        QValue QWellsWaterInjection();

        DrillingProfileType ProfileType();

        bool IsDrillingProfileProtected();

        bool CanAssignWells();

        int CountOfFugitiveOilWells();
        int CountOfFugitiveGasWells();
    }
}
