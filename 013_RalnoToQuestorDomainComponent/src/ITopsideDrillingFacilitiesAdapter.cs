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

    }
}
