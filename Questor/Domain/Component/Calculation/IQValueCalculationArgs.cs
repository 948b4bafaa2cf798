/*
 * Bundles what a calculation method receives: a Result QValue, read-only local inputs keyed by
 * string, the adapter, and one DBReader per database flag.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component.Calculation
{
    public interface IQValueCalculationArgs<out TAdapter>
        where TAdapter : ICompAdapter
    {
        QValue Result { get; }
        IReadOnlyDictionary<string, IReadOnlyQValue> LocalInputs { get; }
        TAdapter Adapter { get; }
        IReadOnlyDictionary<QValueCalculationDatabase, DBReader> Databases { get; }
    }
}
