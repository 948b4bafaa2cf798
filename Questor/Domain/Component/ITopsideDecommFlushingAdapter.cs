/*
 * Declares the volumes, one per topsides area and all in cubic metres, that the topside
 * decommissioning flushing component reads from its owner. All of them are get-only doubles.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by TopsideDecommFlushingAdapter.
    /// </summary>
    public interface ITopsideDecommFlushingAdapter : ICompAdapter
    {
        double wellheadVolumeM3 { get; }
        double oilProcessingVolumeM3 { get; }
        double oilExportVolumeM3 { get; }
        double gasProcessingVolumeM3 { get; }
        double gasCompressionVolumeM3 { get; }
        double co2ProcessingVolumeM3 { get; }
        double gasCompressionInjLiftVolumeM3 { get; }
        double waterInjectionVolumeM3 { get; }
        double commControlVolumeM3 { get; }
        double drillingVolumeM3 { get; }
        double quartersVolumeM3 { get; }
        double blastWallVolumeM3 { get; }
        double utilitiesVolumeM3 { get; }
        double flareVolumeM3 { get; }
        double powerVolumeM3 { get; }
        double facilitiesForSubseaVolumeM3 { get; }
        double electricalBuildingsVolumeM3 { get; }
        /// <summary>
        /// The only entry named for a material rather than an area of the topsides.
        /// </summary>
        double matPipingVolumeM3 { get; }
    }
}
