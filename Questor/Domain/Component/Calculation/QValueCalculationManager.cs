/*
 * Runs a component's calculation methods in dependency order. For each component type, the
 * attributed methods are found by reflection and split into independent QValueCalculationGraph
 * instances. These are cached in a static dictionary shared by every manager. Each manager then
 * binds one QValueCalculation per attribute to its own component, recording the calculation's
 * QValue followed by every downstream QValue. Calculate() runs all graphs in topological order,
 * while Calculate(name) runs only the named calculation and those that depend on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.Calculation
{
    /// <summary>
    /// The cache sits on the non-generic base, so managers with different TAdapter arguments share
    /// one cache keyed by component type.
    /// </summary>
    internal abstract class QValueCalculationManager
    {
        /// <summary>
        /// Graph structure cache keyed by type to reduce computation overhead.
        /// </summary>
        protected static readonly Dictionary<Type, IEnumerable<QValueCalculationGraph>> _calculationGraphsForType = new Dictionary<Type, IEnumerable<QValueCalculationGraph>>();
    }

    /// <inheritdoc />
    internal class QValueCalculationManager<TAdapter> : QValueCalculationManager, IQValueCalculationManager<TAdapter> where TAdapter : ICompAdapter
    {
        private readonly IEnumerable<QValueCalculationGraph> _graphs;
        private readonly IReadOnlyDictionary<string, QValueCalculation<TAdapter>> _calculations;
        /// <summary>
        /// Output QValues of all graphs, appended graph by graph in each graph's topological order.
        /// </summary>
        private readonly QValueList _fullCalculationOrder;

        #region ctor

        /// <summary>
        /// Initialize the calculation manager.
        /// </summary>
        /// <param name="typeWithCalculations">Type that contains the calculation methods.</param>
        /// <param name="instance">Component that owns the calculations.</param>
        /// <param name="adapter">Method that returns the adapter to make calculations with.</param>
        public QValueCalculationManager(Type typeWithCalculations, QFieldDevComponent instance, Func<TAdapter> adapter)
        {
            if (instance is IQTechnicalEngine te)
            {
                _graphs = GetTypeGraphs(typeWithCalculations);

                var calculations = new Dictionary<string, QValueCalculation<TAdapter>>();
                _fullCalculationOrder = new QValueList();
                foreach (var graph in _graphs)
                {
                    foreach (var calculation in graph.Calculations)
                    {
                        // A method whose signature does not match the delegate throws here, so a
                        // bad calculation method fails the whole manager construction.
                        var c = new QValueCalculation<TAdapter>(calculation, instance, adapter, typeWithCalculations);
                        var successorsNames = graph.GetSuccessors(calculation.PropertyName);
                        // For example, if B reads A and C reads B, A's list is [A, B, C], B's is
                        // [B, C] and C's is [C].
                        var values = new QValueList(c.QValue);
                        values.Append(successorsNames.Select(s => te.Properties[s]));
                        c.AffectedValues = values;
                        // A second calculation with the same PropertyName makes Dictionary.Add
                        // throw ArgumentException.
                        calculations.Add(c.PropertyName, c);
                        _fullCalculationOrder.Append(c.QValue);
                    }
                }
                _calculations = calculations;
            }
            else
                throw new ArgumentException("Component must implement IQTechnicalEngine for calculation framework support.", nameof(instance));
        }

        /// <summary>
        /// Find sorted graphs for the given component type. 
        /// </summary>
        /// <param name="componentType">Component type.</param>
        /// <returns>List of independent calculation graphs.</returns>
        private static IEnumerable<QValueCalculationGraph> GetTypeGraphs(Type componentType)
        {
            // A cache hit skips reflection; the cached attributes still carry the MethodName
            // values written on the first lookup.
            if (_calculationGraphsForType.ContainsKey(componentType))
            {
                return _calculationGraphsForType[componentType];
            }

            var attributes = new List<QValueCalculationAttribute>();
            // Only non-public methods declared directly on the type, static or instance, are
            // scanned, so public or inherited methods are never found.
            var methods = componentType.GetMethods(
                BindingFlags.Instance | BindingFlags.NonPublic 
                | BindingFlags.Static | BindingFlags.DeclaredOnly 
                | BindingFlags.InvokeMethod);
            foreach (var method in methods)
            {
                var attribute = method.GetCustomAttribute<QValueCalculationAttribute>();
                if (attribute != null)
                {
                    // QValueCalculation later binds its delegate by this name, so it must be
                    // written onto the attribute before the graphs are built.
                    attribute.MethodName = method.Name;
                    attributes.Add(attribute);
                }
            }

            var graphs = BuildGraphs(attributes);
            _calculationGraphsForType.Add(componentType, graphs);
            return graphs;
        }

        private static IEnumerable<QValueCalculationGraph> BuildGraphs(IEnumerable<QValueCalculationAttribute> attributes)
        {
            var graphs = new List<QValueCalculationGraph>();
            // Each attribute not yet covered by a graph starts a new graph, whose constructor
            // pulls in every calculation connected through inputs or outputs. For example, with A
            // feeding B and an unrelated C, the loop builds two graphs and skips B.
            foreach (var attribute in attributes)
            {
                var contains = false;
                foreach (var g in graphs)
                {
                    if (g.Contains(attribute.PropertyName))
                    {
                        contains = true;
                        break;
                    }
                }

                if (!contains)
                {
                    var graph = new QValueCalculationGraph(attribute, attributes);
                    graphs.Add(graph);
                }
            }

            return graphs;
        }

        #endregion

        #region methods

        /// <summary>
        /// Calculate to update in order calculations.
        /// </summary>
        /// <param name="calculationList">Calculations to execute.</param>
        private static void Calculate(IEnumerable<QValueCalculation<TAdapter>> calculationList)
        {
            foreach (var c in calculationList)
            {
                // The adapter factory runs once per calculation, and the delegate writes its
                // result into c.QValue through the args' Result.
                var args = new QValueCalculationArgs<TAdapter>(c.QValue, c.LocalInputs, c.Databases, c.Adapter());
                c.Calculation(args);
            }
        }

        /// <inheritdoc />
        public QValueList Calculate()
        {
            // The graphs share no input links, so running one never depends on another.
            foreach (var graph in _graphs)
            {
                var calculations = new List<QValueCalculation<TAdapter>>();
                foreach (var c in graph.Calculations)
                {
                    calculations.Add(_calculations[c.PropertyName]);
                }

                Calculate(calculations);
            }

            return new QValueList(_fullCalculationOrder);
        }

        /// <inheritdoc />
        public QValueList Calculate(string propertyName)
        {
            foreach (var graph in _graphs)
            {
                if (graph.Contains(propertyName))
                {
                    // AffectedValues begins with the named QValue and lists its successors in
                    // topological order, so the named calculation runs first and downstream ones
                    // follow. The Select is lazy: it is enumerated by Calculate and again by
                    // First(), and First() yields the named calculation.
                    var calculations = _calculations[propertyName].AffectedValues.Select(q => _calculations[q.Name]);
                    Calculate(calculations);
                    return new QValueList(calculations.First().AffectedValues);
                }
            }

            // A name held by no graph runs nothing and returns an empty list.
            return new QValueList();
        }

        #endregion
    }
}
