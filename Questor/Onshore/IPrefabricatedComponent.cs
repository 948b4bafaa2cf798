using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// An onshore component whose steelwork, piping spools or modules may be prefabricated.
    /// </summary>
    public interface IPrefabricatedComponent
    {
        QValue PipingSpoolsPct { get; }
        QValue SteelworkPresent { get; }
        QValue PipingSpoolsPresent { get; }
        QValue PrefabType { get; }
        QValue SteelworkPct { get; }
        QValue ModulePct { get; }
        SpecificType SpecificType { get; }
        TerrainType Terrain { get; }
    }
}
