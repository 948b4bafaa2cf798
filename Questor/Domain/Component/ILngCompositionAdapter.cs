using RalnoTo.Questor.Lng;
using System;
using System.Text;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngCompositionAdapter, LngRegasOnshoreLngCompositionAdapter.
    /// </summary>
    public interface ILngCompositionAdapter : ICompAdapter
    {
        LngComposition.LngCompositionPhaseType PhaseType { get; }
        SpecificType SpecificComponentType { get; }
    }
}
