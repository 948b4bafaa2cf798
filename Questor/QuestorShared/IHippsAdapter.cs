/*
 * Supplies per-manifold HIPPS calculation data and a ball valve factor for a given ANSI rating.
 */
using RalnoTo.Questor.Domain.Component;
using System.Collections.Generic;

namespace RalnoTo.Questor.QuestorShared
{
    internal interface IHippsAdapter : ICompAdapter
    {
        IEnumerable<ManifoldHippsCalculationData> ManifoldHippsCalculationData { get; }
        double BallValveAnsiFactor(double ansiRating);
    }
}
