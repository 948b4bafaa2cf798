/*
 * Declares the inputs for estimating pipeline offshore installation vessel work: an interface that
 * gives vessel inputs and pipeline properties together, a struct holding termination data for each
 * pipeline end, and an enum of sub-components. Data flows one way only, since the interface has
 * getters only.
 */
using System.Linq;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.QuestorShared.InsulationHandler;

namespace RalnoTo.Questor.Domain.Component
{
    #region PipelineOffshoreInstallation

    /// <summary>
    /// Units are fixed by the property suffixes (miles, m, km, in), so an implementer must convert
    /// values before returning them.
    /// </summary>
    internal interface IPipelineOffshoreInstallationVesselAdapter
    {
        // vessel input data
        double WeatherDowntimePercentageSmallVessel { get; }
        double WeatherDowntimePercentageLargeVessel { get; }
        double DistanceToSupplyBase_miles { get; }
        double DistanceToSpoolbase_miles { get; }

        // from pipeline class
        double WaterDepth_m { get; }
        double PipelineLength_km { get; } 
        double NominalDiameter_in { get; }
        double OuterDiameter_in { get; }
        double WallThickness_in { get; }
        double CladdingThickness_in { get; }
        PipeSize.Material Material { get; }
        bool IsPipeInPipeInsulated { get;}
        CarrierPipeAndPackingDimensions CarrierPipeData { get; }
        InsulationSpecificType InsulationType { get; }
        LinePipeLayVessel LayVessel { get; }
        bool IsBuckleArrested { get; }
        bool IsCoated { get; }
        bool IsWeightCoated { get; }
        int CrossingCount { get;}
        FlowlinePlets Plets { get; }
        double BuriedLength_km { get; }
        PipelineInstallationTerminationData ExportEndTermination { get; }
        PipelineInstallationTerminationData ReceivingEndTermination { get; }
        int NumberOfBuoyancyModulesFromAllSlwrRisers { get; }
    }

    /// <summary>
    /// The fields are public and mutable, and any field left unset reads as false or zero.
    /// </summary>
    internal struct PipelineInstallationTerminationData
    {
        public TerminationTypeGeneral TerminatonType;
        public TerminationTypeSpecific TerminatonSubType;
        public bool HasDiverlessConnections;
        public bool HasSubseaEmergencyShutdownValve;
        public int NumberOfSlwrDistributedBuoyancyModules;
    }

    /// <summary>
    /// No member has the value 0, so a default instance matches no named member. CSV is 65 and sits
    /// out of numeric order, so casts or range checks over 1 to 13 miss it.
    /// </summary>
    public enum PipelineOffshoreInstallationSubComponent
    {
        ReelLay = 1,
        SLayWithoutDP = 2,
        SLayWithDP = 3,
        JLay = 4,
        GlobalHighSpec = 5,
        DSV = 6,
        CSV = 65,
        Trench = 7,
        Survey = 8,
        Dredge = 9,
        RockInstall = 10,
        Supply = 11,
        Barge = 12,
        MediumAhts = 13
    }
    #endregion
}
