/*
 * Declares the weights in tonnes that the topside decommissioning manhours component reads from
 * its owner: first one per topsides area, then one per material class. All members are get-only
 * doubles.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by TopsideDecommManhoursAdapter.
    /// </summary>
    public interface ITopsideDecommManhoursAdapter : ICompAdapter
    {
        double wellheadWeightTe { get; }
        double oilProcessingWeightTe { get; }
        double oilExportWeightTe { get; }
        double gasProcessingWeightTe { get; }
        double gasCompressionWeightTe { get; }
        double gasCompressionInjLiftWeightTe { get; }
        double co2ProcessingWeightTe { get; }
        double waterInjectionWeightTe { get; }
        double commControlWeightTe { get; }
        double drillingWeightTe { get; }
        double quartersWeightTe { get; }
        double blastWallWeightTe { get; }
        double utilitiesWeightTe { get; }
        double flareWeightTe { get; }
        double powerWeightTe { get; }
        double facilitiesForSubseaWeightTe { get; }
        double electricalBuildingsWeightTe { get; }
        /// <summary>
        /// From here on the weights are split by material rather than by area. They include
        /// temporary piping and padeyes, which the volume and weights adapters do not list.
        /// </summary>
        double matSteelWeightTe { get; }
        double matPipingWeightTe { get; }
        double matElecWeightTe { get; }
        double matInstrumentWeightTe { get; }
        double matOthersWeightTe { get; }
        double matTempPipeWeightTe { get; }
        double matPadeyesWeightTe { get; }
    }
}
