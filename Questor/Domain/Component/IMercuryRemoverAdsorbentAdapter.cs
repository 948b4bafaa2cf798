namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by MercuryRemoverAdsorbentAdapter.
    /// </summary>
    public interface IMercuryRemoverAdsorbentAdapter : ICompAdapter
    {
        double Flow_nm3_day { get; }
        int LifeCycleDuration_yr { get; }
        double Onstream_day_yr { get; }
        double RemovedHg_ug_nm3 { get; }
    }
}
