namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by ProductionFacilitySteamGenerationAdapter.
    /// </summary>
    public interface ISteamGenerationAdapter : ICompAdapter
    {

    }
}
