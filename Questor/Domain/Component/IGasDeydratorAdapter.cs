/*
 * Declares what a gas dehydrator reads from its owner: the inlet stream, the chosen concept,
 * dewpoint and water specs, train sizing, and whether it sits offshore.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by GasProcessingGasDehydratorAdapter.
    /// </summary>
    public interface IGasDeydratorAdapter : ICompAdapter
    {
        /// <summary>
        /// This property is set-only, so the owner can be handed the dehydrator, but nothing can
        /// read it back through the interface.
        /// </summary>
        GasDehydrator ChildComponent { set; }
        QStream InputStream { get; }
        GasProcessingConcepts SelectedConcept { get; }
        QValue DewpointTemperature { get; }
        QValue Process { get; }
        QValue NumberOfTrains { get; }
        QValue DesignCapPerTrain { get; }
        QValue Water { get; }
        QValue Spec { get; }
        QValue SpecPressure { get; }
        QValue TrainsXCapPerTrain { get; }
        bool Offshore { get; }
    }
}
