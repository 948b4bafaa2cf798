using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the subsea installation reads from its subsea owner; the shore approach vessels
    /// ask it for the flowlines that end at each kind of shore approach.
    /// </summary>
    internal partial interface ISubseaInstallationAdapter : ICompAdapter
    {
        int NumberOfFlowlinesToShoreApproachType(TerminationTypeSpecific shoreApproachType);
        double FlowlineMaxDiamInchToShoreApproachType(TerminationTypeSpecific shoreApproachType);
    }
}
