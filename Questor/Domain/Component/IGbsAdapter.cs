using System;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultGbsAdapter, GbsAdapter.
    /// </summary>
    public interface IGbsAdapter : ICompAdapter
    {
        double WaterDepthMetres { get; }
        double TopsidesOperatingWeightTe { get; }
        double StorageCapacityMbbl { get; }
        bool IsInshoreDeckMating { get; }
    }
}
