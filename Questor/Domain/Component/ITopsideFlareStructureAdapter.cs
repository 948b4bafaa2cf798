using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultTopsideFlareStructureAdapter, TopsideFlareStructureAdapter.
    /// </summary>
    public interface ITopsideFlareStructureAdapter : ICompAdapter
    {
        bool Wellhead { get; }
        bool Production { get; }
        bool Drilling { get; }
        bool Compression { get; }
        bool Quarters { get; }
        bool HasUtilitiesFlareCapacity { get; }
        double UtilitiesFlareCapacity_MMscfd { get; }
        double TopsidesFlareCapacity_MMscfd { get; }
        double WaterDepth_m { get; }
        bool TestSeparation { get; }
    }
}
