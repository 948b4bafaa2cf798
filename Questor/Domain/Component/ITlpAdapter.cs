namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values a TLP reads from its project: the water depth, and the operating weight and
    /// riser count of the topsides it carries.
    /// </summary>
    public interface ITlpAdapter : ICompAdapter
    {
        double WaterDepth_m { get; }
        bool HasLinkedTopsides { get; }
        double LinkedTopsidesOperatingWeightTe { get; }
        int NumberOfRisers { get; }
    }
}
