using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngLiquefactionOnshoreUtilitiesAdapter, LngLiquefactionOnshoreUtilitiesAdapter.
    /// </summary>
    public interface ILngLiquefactionOnshoreUtilitiesAdapter : ICompAdapter
    {

    }
}
