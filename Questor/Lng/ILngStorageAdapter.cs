using RalnoTo.Questor.Core;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngStorageAdapter, LngLiquefactionOnshoreLngStorageAdapter, LngRegasOnshoreLngStorageAdapter.
    /// </summary>
    public interface ILngStorageAdapter : ICompAdapter
    {
        double InletCapacityLngMbblPerDay { get; }
        double TankerSizeMm3 { get; }
        SpecificType SpecificComponentType { get; }
    }
}
