/*
 * Declares what the wellpad flowline component reads from its owner: length and end elevations as
 * QValues, pipe material, construction type, terrain, flow type, flow rates, inlet and outlet
 * pressures, insulation choice and heat transfer coefficient, temperatures and fluid properties.
 */
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultWellpadFlowlineAdapter, WellpadFlowlineAdapter.
    /// </summary>
    public interface IWellpadFlowlineAdapter : ICompAdapter
    {
        QValue Length { get; }
        QValue ElevationIn { get; }
        QValue ElevationOut { get; }
        Material FlowlineMaterial { get; }
        TerrainConstructionType ConstructionType { get; }
        TerrainType WellpadTerrain { get; }
        FlowType FlowType { get; }
        double HCLiquidFlowrate_bbld { get; }
        double WaterFlowrate_bbld { get; }
        double GasFlowrate_Mscfd { get; }
        /// <summary>
        /// Both end pressures are always offered. UseInletPressure is a separate flag that the
        /// component reads along with them.
        /// </summary>
        bool UseInletPressure { get; }
        double PressureIn_barg { get; }
        double PressureOut_barg { get; }
        InsulationSpecificType SelectedInsulationType { get; }
        double InsulationHeatTransferCoefficient_WPerM2K { get; }
        double AverageAirTemperature_degC { get; }
        double Temperature_degC { get; }
        double LiquidDensity_Api { get; }
        double GasMolecularWeight { get; }
    }
}
