using System.Collections.Generic;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values a subsea installation vessel reads from its owner: weather downtime per vessel
    /// size, the flowlines of each link (by link index, fluid by fluid), the riser flowlines and
    /// the umbilical lengths per whole-inch diameter with the vessel that lays them.
    /// </summary>
    internal interface ISubseaInstallationVesselAdapter : ICompAdapter
    {
        double WeatherDowntimePercentageSmallVessel { get; }
        double WeatherDowntimePercentageLargeVessel { get; }
        double DistanceToSupplyBase_miles { get; }
        double DistanceToSpoolbase_miles { get; }
        int NumberOfSubseaLinks { get; }
        IReadOnlyList<SubseaInstallationFlowlineData> LinkProductionFlowlines { get; }
        IReadOnlyList<SubseaInstallationFlowlineData> LinkWaterInjectionFlowlines { get; }
        IReadOnlyList<SubseaInstallationFlowlineData> LinkGasInjectionFlowlines { get; }
        IReadOnlyList<SubseaInstallationFlowlineData> LinkTestServiceFlowlines { get; }
        IReadOnlyList<SubseaInstallationFlowlineData> LinkGasLiftFlowlines { get; }
        IReadOnlyList<SubseaInstallationFlowlineData> LinkChemicalInjectionFlowlines { get; }
        LineDetailsCollection RiserFlowlineDetailsCollection { get; }
        LineDetailsCollection RiserFlowlineDetailsIncLayVesselCollection { get; }
        LinePipeLayVessel UmbilicalLayVessel { get; }
        IReadOnlyDictionary<int, double> UmbilicalDiameterInchLengthKm { get; }
    }
}
