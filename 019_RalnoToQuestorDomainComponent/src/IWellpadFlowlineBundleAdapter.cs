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
    }
}
