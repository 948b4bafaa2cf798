using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultJacketAdapter, JacketAdapter.
    /// </summary>
    public interface IJacketAdapter : ICompAdapter
    {
        double FieldWaterDepth_m { get; }
        bool HasLinkedTopsides { get; }
        double LinkedTopsidesOperatingWeightTe { get; }
        double TopsidesInstallationUnitRatePerDay { get; }
        int NumberOfConductors { get; }
        int NumberOfRisers { get; }
        int NumberOfPowerCables { get; }
    }
}
