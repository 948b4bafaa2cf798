/*
 * Internal per-slug-catcher inputs: every member takes a SlugCatcherType, so one adapter answers
 * for several kinds of slug catcher. Terrain, material, outer diameter in inches and maximum
 * operating pressure in bara come first. The four sizing values (volume in ft³, diameter in
 * inches, finger count and length per finger in metres) each have a matching Locked flag for the
 * same type.
 */
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    internal interface IPipelineOnshoreSlugCatcherAdapter : ICompAdapter
    {
        TerrainType TerrainType(SlugCatcherType slugCatcherType);

        Material Material(SlugCatcherType slugCatcherType);

        double PipelineOuterDiameterIn(SlugCatcherType slugCatcherType);

        double MaxOperatingPressureBara(SlugCatcherType slugCatcherType);

        double SlugCatcherVolumeFt3(SlugCatcherType slugCatcherType);

        bool SlugCatcherVolumeLocked(SlugCatcherType slugCatcherType);

        double SlugCatcherDiameterIn(SlugCatcherType slugCatcherType);

        bool SlugCatcherDiameterLocked(SlugCatcherType slugCatcherType);

        int SlugCatcherNumberOfFingers(SlugCatcherType slugCatcherType);

        bool SlugCatcherNumberOfFingersLocked(SlugCatcherType slugCatcherType);

        double SlugCatcherLengthPerFingerM(SlugCatcherType slugCatcherType);

        bool SlugCatcherLengthPerFingerLocked(SlugCatcherType slugCatcherType);
    }
}
