using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.QuestorShared.InsulationHandler;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The host pipeline's data that the offshore installation reads, and passes on to its vessels
    /// through PipelineOffshoreInstallationVesselAdapter. Units are carried in member names.
    /// </summary>
    internal interface IPipelineOffshoreInstallationAdapter
    {
        double DistanceToOperationsBase_miles { get; }
        double DistanceToSpoolbase_miles { get; }
        double WaterDepth_m { get; }
        double PipelineLength_km { get; }
        double NominalDiameter_in { get; }
        double OuterDiameter_in { get; }
        double WallThickness_in { get; }
        double CladdingThickness_in { get; }
        PipeSize.Material Material { get; }
        bool IsPipeInPipeInsulated { get; }
        CarrierPipeAndPackingDimensions CarrierPipeData { get; }
        InsulationSpecificType InsulationType { get; }
        LinePipeLayVessel LayVessel { get; }
        bool IsBuckleArrested { get; }
        bool IsCoated { get; }
        bool IsWeightCoated { get; }
        int CrossingCount { get; }
        FlowlinePlets Plets { get; }
        double BuriedLength_km { get; }
        PipelineInstallationTerminationData ExportEndTermination { get; }
        PipelineInstallationTerminationData ReceivingEndTermination { get; }
    }
}
