/*
 * Declares what infrastructure reads from its owner: terrain and elevation, distances between
 * facilities, grid power and line needs, facility counts, manhours, and whether rail export is
 * required.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;
using System;
using System.Linq;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultInfrastructureAdapter, InfrastructureAdapter.
    /// </summary>
    public interface IInfrastructureAdapter : ICompAdapter
    {
        bool MainProduct { get; }
        TerrainType Terrain { get; }
        QValue Elevation { get; }
        QValue DistancePFToTF { get; }
        QValue DistancePFToWG { get; }
        QValue PowerFromGridRequired { get; }
        QValue LinesPF { get; }
        /// <summary>
        /// Facility counts are plain ints, while manhours and distances come as QValues carrying
        /// their own units.
        /// </summary>
        int UnconnectedProductionFacilities { get; }
        QValue ProductionFacilityManhours { get; }
        QValue TerminalFacilityManhours { get; }
        int NumberOfRegasificationFacilities { get; }
        int DistributionOnlyRegasificationFacilities { get; }
        QValue RegasificationFacilityManhours { get; }
        QValue WellManhours { get; }
        bool RailExportRequired { get; }
    }
}
