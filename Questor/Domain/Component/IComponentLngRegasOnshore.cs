/*
 * Read-only figures of an onshore LNG regas component on top of the power generation contract: a
 * gas export component, export rates in Mbbl/d, power in MW, capacity, send-out rate and two crew
 * counts.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentLngRegasOnshore : IComponentPowerGenAndDist
    {
        QFieldDevComponent GasExport { get; }
        double ExportRateNgl_Mbbld { get; }
        double ExportRateLpg_Mbbld { get; }
        double ExportRateGasoline_Mbbld { get; }
        double ExportRateCondensate_Mbbld { get; }
        double ExportGasFueledPower_MW { get; }
        double LngCapacityMMbblPerYear { get; }
        double GasSendOutRate_MMscfd { get; }
        int OperatingCrew { get; }
        int MaintenanceCrew { get; }
    }
}
