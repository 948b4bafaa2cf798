using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultInfrastructureHousingAdapter.
    /// </summary>
    public interface IInfrastructureHousingAdapter : ICompAdapter
    {
        QValue ConstructionCampPersonnel { get; }
        QValue OperationsCampPersonnel { get; }
    }
}
