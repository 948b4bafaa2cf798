/*
 * Internal read-only inputs for matching an onshore section to terrain: default terrain type,
 * elevation flag, pipe material, and the diameter in both standard units and inches.
 */
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    internal interface IPipelineOnshoreSectionTerrainAdapter : ICompAdapter
    {
        TerrainType DefaultTerrainType { get; }

        bool IsPipelineElevated { get; }

        Material PipelineMaterial { get; }

        double DiameterInStandardUnit { get; }

        double DiameterInch { get; }
    }
}
