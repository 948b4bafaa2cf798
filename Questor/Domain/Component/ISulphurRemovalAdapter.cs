using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by GasProcessingSulphurAdapter.
    /// </summary>
    public interface ISulphurRemovalAdapter : ICompAdapter
    {
        SulphurRemover ChildComponent { set; }
        QStream InputStream { get; }
        GasProcessingConcepts Concept { get; }
        QValue Process { get; }
        AcidGasRemovalProcess AcidGasRemovalProcess { get; }
    }
}
