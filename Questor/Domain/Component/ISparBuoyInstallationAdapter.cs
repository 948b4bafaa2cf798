using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by SparBuoyInstallationAdapter.
    /// </summary>
    public interface ISparBuoyInstallationAdapter : ICompAdapter
    {
        MooringCalc.AnchorType AnchorType { get; }
        double DistanceToSite_km { get; }
        double MooringInstallationDuration_days { get; }
        double HullWeight_te { get; }
        int NumberOfMooringLines { get; }
    }
}
