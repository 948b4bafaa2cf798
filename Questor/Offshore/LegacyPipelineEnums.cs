/*
 * Internal riser-end and shore approach enums whose members take implicit values from 0 in
 * declaration order. Members with the same name differ between the two riser enums, e.g. HotTap is
 * 5 for exporting ends and 3 for receiving ends.
 */
namespace RalnoTo.Questor.Offshore
{
    internal enum LegacyPipelineExportingEndRiserType
    {
        RigidSteel,
        NewSteelRetrofit,
        FlexibleSLay,
        LayAwayConnection,
        SteelCatenary,
        HotTap,
        ShoreApproach,
        SteelLazyWave
    }

    internal enum LegacyPipelineReceivingEndRiserType
    {
        RigidSteel,
        NewSteelRetrofit,
        FlexibleSLay,
        HotTap,
        PipelineToYPiece,
        ManifoldPullIn,
        LayAwayConnection,
        SteelCatenary,
        ShoreApproach,
        SteelLazyWave
    }

    internal enum LegacyPipelineShoreApproach
    {
        None,
        ShelvingBeach,
        CliffSeaWall,
        Fjord
    }
}
