using System.ComponentModel;
using System;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by BridgeLinkAdapter, DefaultBridgeLinkAdapter.
    /// </summary>
    public interface IBridgeLinkAdapter : ICompAdapter
    {
        bool HasAttachedTopside { get; }
        InstallationUnitRates UnitRatesFromTopsides { get; }
    }
}
