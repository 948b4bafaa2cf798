
namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngLiquefactionOnshoreCivilsAdapter.
    /// </summary>
    public interface ILngLiquefactionOnshoreCivilsAdapter : ICompAdapter
    {
        double SlipwayAreaSqM { get; }
        double LngMeteringAreaSqM { get; }
        double LngStorageAreaSqM { get; }
        double PowerDistributionAreaSqM { get; }
        double PowerGenerationAreaSqM { get; }
        double UtilitiesAreaSqM { get; }
        SpecificType SpecificComponentType { get; }
    }
}
