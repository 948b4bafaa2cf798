/*
 * The values the vapourisation section reads from its owner: LNG capacity, composition, gas
 * molecular weight, two pressures and terrain.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The values the component reads from its owner; implemented by LngRegasOnshoreVapourisationAdapter.
    /// </summary>
    public interface IVapourisationAdapter : ICompAdapter
    {
        double CapacityLngM3Day { get; }
        /// <summary>
        /// These are percentages, not fractions: Vapourisation divides its weighted sums by 100
        /// without normalising them.
        /// </summary>
        double C1MolePercent { get; }
        double C2MolePercent { get; }
        double C3MolePercent { get; }
        double C4MolePercent { get; }
        double C5MolePercent { get; }
        double InertsMolePercent { get; }
        double GasMW { get; }
        double ReservoirPressureBara { get; }
        double ExportPumpOutletPressureBara { get; }
        Onshore.TerrainType Terrain { get; }
    }
}
