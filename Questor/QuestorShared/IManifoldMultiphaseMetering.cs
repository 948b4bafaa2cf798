namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    /// Liquid flow through the multiphase meter on a manifold, in thousand barrels per day.
    /// </summary>
    internal interface IManifoldMultiphaseMetering
    {
        double MultiphaseMeterLiquidFlow_Mbblpd { get; }
    }
}
