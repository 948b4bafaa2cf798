using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultTopsideDrillingFacilitiesAdapter, TopsidesDrillingFacilitiesAdapter.
    /// </summary>
    public interface ITopsideDrillingFacilitiesAdapter : ICompAdapter
    {
        bool Drilling { get; }
        double MaximumMeasuredDepth_m { get; }
        double MaximumTrueVerticalDepth_m { get; }
        bool Quarters { get; }
        double ReservoirDepth_m { get; }
        double ReservoirPressure_bara { get; }
        bool TenderAssisted { get; }
        int Wells { get; }
    }
}
