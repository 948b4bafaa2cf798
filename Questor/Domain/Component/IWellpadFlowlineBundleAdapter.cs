/*
 * Declares what the wellpad flowline bundle component reads from its owner: inlet elevation and
 * terrain, construction type, metering and test separation flags, the production well count, total
 * and per-well flow rates, the pipe material of each service, fluid properties, and the pressure,
 * temperature and insulation choice of each service line.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultWellpadFlowlineBundleAdapter, WellpadFlowlineBundleAdapter.
    /// </summary>
    public interface IWellpadFlowlineBundleAdapter : ICompAdapter
    {
        QValue ElevationIn { get; }
        /// <summary>
        /// Terrain is a QValue here, unlike the TerrainType members of the other wellpad adapters.
        /// </summary>
        QValue Terrain { get; }
        TerrainConstructionType ConstructionType { get; }
        bool MFMTestManifoldPresent { get; }
        bool MFMAllProdWellsPresent { get; }
        bool TestSeparation { get; }
        int WellCount_Production { get; }
        double Flowrate_ProductionLiquid_bbld { get; }
        double Flowrate_ProductionWater_bbld { get; }
        double Flowrate_ProductionGas_Mscfd { get; }
        double Flowrate_WaterInjection_bbld { get; }
        double Flowrate_GasInjection_Mscfd { get; }
        double Flowrate_GasLift_Mscfd { get; }
        double AverageAmbientTemperature_DegC { get; }
        double ElevationOut_m { get; }
        /// <summary>
        /// There is one material per service line, so the production, gas injection, gas lift and
        /// water injection lines can each differ.
        /// </summary>
        Material FlowlineMaterialGasInjection { get; }
        Material FlowlineMaterialGasLift { get; }
        Material FlowlineMaterialProduction { get; }
        Material FlowlineMaterialWaterInjection { get; }
        /// <summary>
        /// The per-well rates sit beside the totals above. Both are read from the owner rather than
        /// derived here from WellCount_Production.
        /// </summary>
        double FlowratePerWell_ProductionGas_Mscfd { get; }
        double FlowratePerWell_ProductionLiquid_bbld { get; }
        double FlowratePerWell_ProductionWater_bbld { get; }
        double GasMolecularWeight { get; }
        double LiquidDensity_Api { get; }
        double Pressure_GasInjection_barg { get; }
        double Pressure_GasLift_barg { get; }
        double Pressure_Production_barg { get; }
        double Pressure_SteamInjection_barg { get; }
        double Pressure_WaterInjection_barg { get; }
        InsulationSpecificType ProductionAndTestFlowlineInsulationSelection { get; }
        double Temperature_GasInjection_degC { get; }
        double Temperature_GasLift_degC { get; }
        double Temperature_Production_degC { get; }
        double Temperature_WaterInjection_degC { get; }
        InsulationSpecificType WaterInjectionFlowlineInsulationSelection { get; }
    }
}
