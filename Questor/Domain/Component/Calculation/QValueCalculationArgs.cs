/*
 * Carries the inputs for one run of a calculation delegate: the QValue to write, the read-only
 * local inputs, the opened database readers and one adapter value. QValueCalculationManager builds
 * a fresh instance for every calculation it runs, calling the adapter factory each time.
 */
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component.Calculation
{
    internal class QValueCalculationArgs<TAdapter> : IQValueCalculationArgs<TAdapter> where TAdapter : ICompAdapter
    {
        public QValueCalculationArgs(QValue result, IReadOnlyDictionary<string, IReadOnlyQValue> localInputs, IReadOnlyDictionary<QValueCalculationDatabase, DBReader> databases, TAdapter adapter)
        {
            Result = result;
            LocalInputs = localInputs;
            Databases = databases;
            Adapter = adapter;
        }

        public QValue Result { get; }

        public IReadOnlyDictionary<string, IReadOnlyQValue> LocalInputs { get; }

        public TAdapter Adapter { get; }

        public IReadOnlyDictionary<QValueCalculationDatabase, DBReader> Databases { get; }
    }
}
