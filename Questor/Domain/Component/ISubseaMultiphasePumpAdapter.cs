using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The subsea values the multiphase pump station reads from its owner, besides the process
    /// values of <see cref="IMultiphasePumpAdapter"/>: soil, water depth, umbilical distance to the
    /// tie-back, trawler protection and whether the systems are diverless.
    /// </summary>
    internal interface ISubseaMultiphasePumpAdapter : IMultiphasePumpAdapter
    {
        SoilCondition SoilCondition { get; }
        double WaterDepth_m { get; }
        double UmbilicalDistanceToTieBack_km { get; }
        bool IsTrawlerProtectionRequired { get; }
        bool DiverlessSystems { get; }
    }
}
