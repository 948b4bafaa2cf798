namespace RalnoTo.Questor.Domain.Component
{
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.DataAccess;
    using RalnoTo.Questor.Onshore;

    /// <summary>
    /// Adapter used when none is supplied: every road distance is null and the terrain is Grassland,
    /// the same terrain default as the rail adapter.
    /// </summary>
    internal class DefaultInfrastructureRoadAdapter : IInfrastructureRoadAdapter, ICompAdapter
    {
        #region Constructors
        public DefaultInfrastructureRoadAdapter()
        { }
        #endregion

        #region Implementation of IInfrastructureRoadAdapter

        public QValue DistanceToPF
        {
            get { return (null); }
        }
        public QValue DistanceToTF
        {
            get { return (null); }
        }
        public QValue DistancePFToTF
        {
            get { return (null); }
        }
        public QValue DistanceToWellGroups
        {
            get { return (null); }
        }
        public QValue RoadDistanceToRTF
        {
            get { return (null); }
        }
        public TerrainType InfrastructureTerrain { get { return (TerrainType.Grassland); } }
        #endregion
    }
}
