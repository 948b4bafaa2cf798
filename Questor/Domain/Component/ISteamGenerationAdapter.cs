namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by ProductionFacilitySteamGenerationAdapter.
    /// </summary>
    public interface ISteamGenerationAdapter : ICompAdapter
    {
        double OilCapacityForSteamGeneration_m3day { get; }
        double RecycledWaterTemperature_degC { get; }
        double ReservoirPressure_bara { get; }
        double SteamInjectionTargetPressure_bara { get; }
        double TopUpWaterTemperature_degC { get; }
    }
}
