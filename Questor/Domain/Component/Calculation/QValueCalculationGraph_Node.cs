using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component.Calculation
{
    internal partial class QValueCalculationGraph
    {
        /// <summary>
        /// Wraps a class instance in a node to be placed in the topology graph.
        /// </summary>
        private class Node<T>
        {
            #region ctor

            public Node(T value)
            {
                Value = value;
            }

            #endregion

            public T Value { get; }
            /// <summary>
            /// Set after construction by the graph builder; null until then.
            /// </summary>
            public IEnumerable<Node<T>> InNodes { get; set; }
            public IEnumerable<Node<T>> OutNodes { get; set; }

            public override string ToString()
            {
                // Prints the collection type names, not the neighbours.
                return $"{Value}: In {InNodes}; Out {OutNodes}";
            }
        }
    }
}
