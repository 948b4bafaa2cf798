using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultInfrastructureMedicalAdapter.
    /// </summary>
    public interface IInfrastructureMedicalAdapter : ICompAdapter
    {
        bool MedicalRequired { get; }
        QValue OperationsCampPersonnel { get; }
    }
}
