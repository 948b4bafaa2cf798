/*
 * Internal list of eleven riser types numbered implicitly from 0 to 10 in declaration order.
 */
namespace RalnoTo.Questor.Offshore
{
    internal enum LegacySubseaRiserType
    {
        RiserFlexibleLazyS,
        RiserJTube,
        RiserHybridTower,
        RiserSteelCatenary,
        RiserSteelLazyWave,
        RiserTopTension,
        RiserSteelFixed,
        RiserSteelRetroFit,
        RiserBeach,
        RiserCliff_SeaWall,
        RiserFjord
    }
}
