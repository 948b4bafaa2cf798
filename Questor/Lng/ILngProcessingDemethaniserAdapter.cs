/*
 * The values a demethaniser reads from its owner: which sales gas specification applies, with its
 * heating value, Wobbe and nitrogen limits, plus the inlet liquid stream and the component type.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngProcessingDemethaniserAdapter, LngProcessingDemethaniserAdapter.
    /// </summary>
    public interface ILngProcessingDemethaniserAdapter : ICompAdapter
    {
        /// <summary>
        /// Says whether the heating value or the Wobbe number figure below is the specification.
        /// </summary>
        SalesGasSpecification SalesGasSpecificationType { get; }
        double SalesGasSpecHHV_BtuScf { get; }
        double SalesGasSpecWobbeNumber_BtuScf { get; }
        double MaximumNitrogenContent { get; }
        LngProcessingStreamLiquid InletStream { get; }
        RalnoTo.Questor.Domain.Component.SpecificType SpecificComponentType { get; }
    }
}
