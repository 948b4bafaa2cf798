using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core.Extensions;

namespace RalnoTo.Questor.Domain.Component.Calculation
{
    internal partial class QValueCalculationGraph
    {
        /// <summary>
        /// Dictionary values keep insertion order in practice, which here is the topological order.
        /// </summary>
        private readonly IEnumerable<QValueCalculationAttribute> _calculationOrder;
        /// <summary>
        /// Each property maps to its transitive dependents, ordered as in _calculationOrder.
        /// </summary>
        private readonly IReadOnlyDictionary<string, IEnumerable<string>> _successorsList;

        /// <summary>
        /// Create a new calulation graph.
        /// Only the calculations within the connected graph starting at <paramref name="initialCalculation"/> will be used.
        /// </summary>
        /// <param name="initialCalculation">Initial QValueCalculation, aka steering value, of the graph.</param>
        /// <param name="calculationList">List of all QValue calculations in a class.</param>
        public QValueCalculationGraph(QValueCalculationAttribute initialCalculation, IEnumerable<QValueCalculationAttribute> calculationList)
        {
            var graph = new Dictionary<string, Node<QValueCalculationAttribute>>();
            // Starting from one calculation, this walks both inputs and dependents, so the graph
            // is the whole connected component around it.
            Add(graph, initialCalculation, calculationList);

            var nodes = new List<Node<QValueCalculationAttribute>>(graph.Values);

            var count = nodes.Count;
            // Sorting on InNodes puts every calculation after the ones it reads.
            var calcSort = nodes.SortTopological(n => n.InNodes);
            var calculationOrder = new Dictionary<string, QValueCalculationAttribute>(count);
            foreach (var node in calcSort)
            {
                // Two calculations with the same PropertyName would throw here.
                calculationOrder.Add(node.Value.PropertyName, node.Value);
            }
            _calculationOrder = calculationOrder.Values;

            var successorList = new Dictionary<string, IEnumerable<string>>(count);
            foreach (var calculation in calculationOrder.Values)
            {
                // Successors come back in depth-first order; the inner loop below re-sorts them
                // into calculation order, so A -> B -> C gives A: [B, C].
                var orderSuccessors = Successors(graph[calculation.PropertyName]).Select(s => s.Value.PropertyName);
                var successors = new List<string>();
                foreach (var c in calculationOrder.Values)
                {
                    if (orderSuccessors.Contains(c.PropertyName))
                    {
                        successors.Add(c.PropertyName);
                    }
                }
                successorList.Add(calculation.PropertyName, successors);
            }
            _successorsList = successorList;
        }


        /// <summary>
        /// Add a property and all its in/out node properties to the graph.
        /// </summary>
        /// <param name="graph">Map of property names to nodes.</param>
        /// <param name="calculation">Property to add to the graph.</param>
        /// <param name="calculationList">List of all QValue calculations in a class.</param>
        private static Node<QValueCalculationAttribute> Add(Dictionary<string, Node<QValueCalculationAttribute>> graph, QValueCalculationAttribute calculation, IEnumerable<QValueCalculationAttribute> calculationList)
        {
            // Revisits return the node already built, which stops recursion on shared or cyclic
            // neighbours.
            if (graph.ContainsKey(calculation.PropertyName))
            {
                return graph[calculation.PropertyName];
            }

            var node = new Node<QValueCalculationAttribute>(calculation);
            // The node is registered before its neighbours are added, so a back reference finds it
            // instead of recursing forever.
            graph.Add(calculation.PropertyName, node);

            var neighborhoodIn = FindIns(calculation, calculationList);
            var neighborhoodOut = FindOuts(calculation, calculationList);

            var nodesIn = new List<Node<QValueCalculationAttribute>>();
            var nodesOut = new List<Node<QValueCalculationAttribute>>();

            foreach (var neighbor in neighborhoodIn)
            {
                var n = Add(graph, neighbor, calculationList);
                nodesIn.Add(n);
            }
            foreach (var neighbor in neighborhoodOut)
            {
                var n = Add(graph, neighbor, calculationList);
                nodesOut.Add(n);
            }

            // In/out lists are only filled after recursion, so during Add a neighbour's lists may
            // still be null.
            node.InNodes = nodesIn;
            node.OutNodes = nodesOut;

            return node;
        }

        private static IEnumerable<QValueCalculationAttribute> FindIns(QValueCalculationAttribute calculation, IEnumerable<QValueCalculationAttribute> calculationList)
        {
            // Inputs that no calculation produces are left out, so they give no edges and are
            // treated as plain values.
            return calculationList.Where(c => calculation.LocalInputs.Contains(c.PropertyName));
        }

        private static IEnumerable<QValueCalculationAttribute> FindOuts(QValueCalculationAttribute calculation, IEnumerable<QValueCalculationAttribute> calculationList)
        {
            return calculationList.Where(c => c.LocalInputs.Contains(calculation.PropertyName));
        }

        /// <summary>
        /// Depth-first traversal of the successor relationship along out nodes.
        /// </summary>
        /// <param name="node">Node to start the search.</param>
        /// <returns>Enumeration of the nodes in the connected graph.</returns>
        private static IEnumerable<Node<QValueCalculationAttribute>> Successors(Node<QValueCalculationAttribute> node)
        {
            // The visited set is per call, so a large DAG may be traversed repeatedly; only a path
            // back to this node counts as a cycle.
            var visited = new HashSet<string>();
            foreach (var successor in node.OutNodes)
            {
                if (!visited.Contains(successor.Value.PropertyName))
                {
                    visited.Add(successor.Value.PropertyName);
                    yield return successor;

                    foreach (var s in Successors(successor))
                    {
                        if (s == node)
                        {
                            throw new System.InvalidOperationException("Cycle detected at " + node.Value.PropertyName + ".");
                        }
                        if (!visited.Contains(s.Value.PropertyName))
                        {
                            visited.Add(s.Value.PropertyName);
                            yield return s;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calculations of this graph in topological order.
        /// </summary>
        public IEnumerable<QValueCalculationAttribute> Calculations
        {
            get
            {
                foreach (var calculation in _calculationOrder)
                {
                    yield return calculation;
                }
            }
        }

        /// <summary>
        /// Names of the properties that follow the given property, in calculation order.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>Names of the successor properties.</returns>
        public IEnumerable<string> GetSuccessors(string propertyName)
        {
            // Throws KeyNotFoundException for a property that is not in this graph; call Contains
            // first.
            return _successorsList[propertyName];
        }

        /// <summary>
        /// Whether the given property is calculated within this graph.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public bool Contains(string propertyName)
        {
            // Every node in the graph has a successor entry, even an empty one, so this also
            // covers calculations with no dependents.
            return _successorsList.ContainsKey(propertyName);
        }
    }
}
