namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by MercuryRemoverAdsorbentAdapter.
    /// </summary>
    public interface IMercuryRemoverAdsorbentAdapter : ICompAdapter
    {

    }
}
