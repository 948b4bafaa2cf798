/*
 * Terminal contract on top of power generation: a rail export flag, hourly capacities in bbl for
 * oil, NGL, LPG, gasoline and all liquids, and two manning levels.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentTerminal : IComponentPowerGenAndDist
    {
        bool RailExport { get; }
        double CapacityOilBblPerHour { get; }
        double CapacityNGLBblPerHour { get; }
        double CapacityLPGBblPerHour { get; }
        double CapacityGasolineBblPerHour { get; }
        double CapacityLiquidsBblPerHour { get; }
        int ManningLevelBySystemTotal { get; }
        int ManningLevelForExportByShip { get; }
    }
}
