using System.Collections.Generic;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The rest of what the installation and its vessels read from the subsea development: the
    /// lines, risers, umbilicals and structures to install, and the durations the development
    /// works out itself.
    /// </summary>
    internal partial interface ISubseaInstallationAdapter
    {
        int NumberOfFlowlinesByLayVesselToShoreApproachType(LinePipeLayVessel layVessel, TerminationTypeSpecific shoreApproachType);
        double FlowlineMaxDiamInchByLayVesselToShoreApproachType(LinePipeLayVessel layVessel, TerminationTypeSpecific shoreApproachType);

        double DistanceToOperationsBase_miles { get; }
        bool IsDiverless { get; }

        /// <summary>
        /// One entry per subsea link, in link order; a link without a flowline of the fluid gives
        /// an entry with a count of 0.
        /// </summary>
        IReadOnlyList<SubseaInstallationFlowlineData> GetLinkFlowlines(FlowlineFluidType fluidType);
        LineDetailsCollection RiserFlowlineDetailsCollection { get; }
        LineDetailsCollection RiserFlowlineDetailsIncLayVesselCollection { get; }
        LinePipeLayVessel UmbilicalLayVessel { get; }
        IReadOnlyDictionary<int, double> UmbilicalDiameterInchLengthKm { get; }
        int NumberOfBuoyancyModulesFromAllSlwrRisers { get; }

        /// <summary>
        /// The water depth of each structure of the type (template, satellite, cluster, manifold
        /// or equipment) to be installed.
        /// </summary>
        IReadOnlyList<double> GetStructureWaterDepths_m(SubseaConfigItemType itemType);

        double PletSupportVesselDays { get; }
        double PletLayVesselDays(LinePipeLayVessel layVessel);
        double SupportVesselTestAndCommDays { get; }
    }
}
