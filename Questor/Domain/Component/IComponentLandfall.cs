/*
 * Describes a landfall's inbound side: whether it is an offshore pipeline or subsea, and the
 * pipeline's material, diameter, wall, outlet pressure and flow type.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentLandfall
    {
        bool InboundIsOffshorePipeline { get; }

        bool InboundIsSubsea { get; }

        QValue OffshorePipelineMaterial { get; }

        QValue OffshorePipelineOuterDiameter { get; }

        QValue OffshorePipelineWallThickness { get; }

        QValue OffshorePipelineOutletPressure { get; }

        QValue OffshorePipelineFlowType { get; }

        /// <summary>
        /// Setter only, so callers can assign the onshore flow type but cannot read it through this
        /// interface.
        /// </summary>
        QValue OnshorePipelineFlowType { set; }
    }
}
