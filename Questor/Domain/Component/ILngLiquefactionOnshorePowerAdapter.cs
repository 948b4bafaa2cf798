
namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngLiquefactionOnshorePowerAdapter, LngLiquefactionOnshorePowerAdapter.
    /// </summary>
    public interface ILngLiquefactionOnshorePowerAdapter : ICompAdapter
    {
        SpecificType SpecificComponentType { get; }
        double RequirementControlAndComms_kW { get; }
        PowerGenerationType GenerationAndDistribution { get; }
        double RequirementUtilities_kW { get; }
        double Elevation_m { get; }
        double AmbientTemperature_degC { get; }
    }
}
