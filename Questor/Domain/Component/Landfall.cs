using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Landfall: the point on the coast where pipelines come ashore. It takes its site (elevation
    /// and terrain) from the project's field-development profile and has no costs of its own.
    /// </summary>
    public class Landfall : QFieldDevComponent, IOnshoreComponent
    {
        private readonly ProductionProfile _profile;

        public Landfall(string DisplayName, ProductionProfile profile)
            : base(DisplayName)
        {
            _profile = profile;
            SpecificType = SpecificType.TerminalCoastal;
        }

        public Landfall(string DisplayName, string ID, ProductionProfile profile)
            : base(DisplayName, ID)
        {
            _profile = profile;
            SpecificType = SpecificType.TerminalCoastal;
        }

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOnshore;

        #region IOnshoreComponent Members

        double IOnshoreComponent.Prefab_Manhours => 0.0;

        double IOnshoreComponent.Construction_Manhours => 0.0;

        TerrainType IOnshoreComponent.Terrain => (TerrainType)_profile.Properties["Terrain"].ToInt();

        double IOnshoreComponent.Elevation_m => _profile.Properties["Elevation"].ToDouble(QUnitID.Length_Metres);

        #endregion
    }
}
