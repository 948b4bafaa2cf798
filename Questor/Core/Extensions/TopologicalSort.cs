using System.Collections.Generic;

namespace RalnoTo.Questor.Core.Extensions
{
	/// <summary>
	/// Topological sorting allows ordering lists according to their dependencies.
	/// See http://en.wikipedia.org/wiki/Topological_sorting for a detailed explanation.
	/// </summary>
	public static class TopologicalSort
	{
		/// <summary>
		/// Topological sort for entities in an IEnumerable.
		/// </summary>
		/// <typeparam name="T">Type parameter</typeparam>
		/// <param name="source">Source collection</param>
		/// <param name="dependencies">Function describing the dependencies in the source collection</param>
		/// <param name="throwOnCycle">Whether to throw an exception when a cyclic dependency is found.
		/// Default value is false.</param>
		/// <returns>A new collection that is topologically sorted</returns>
		public static IEnumerable<T> SortTopological<T>(this IEnumerable<T> source, System.Func<T, IEnumerable<T>> dependencies, bool throwOnCycle = false)
		{
			List<T> sorted = new List<T>();
			HashSet<T> visited = new HashSet<T>();

			// Ensure each item is processed
			foreach(T item in source)
			{
				Visit(item, visited, sorted, dependencies, throwOnCycle);
			}

			return sorted;
		}

		private static void Visit<T>(T item, HashSet<T> visited, List<T> sorted, System.Func<T, IEnumerable<T>> dependencies, bool throwOnCycle)
		{
			// An item already in visited but not yet in sorted is still on the recursion path,
			// which means a cycle. Without throwOnCycle the cycle is silently broken at that item.
			if(!visited.Contains(item))
			{
				visited.Add(item);

				// Process the dependencies
				foreach(T dep in dependencies(item))
				{
					Visit(dep, visited, sorted, dependencies, throwOnCycle);
				}

				// Add item to sorted list once visited and all dependencies are done
				sorted.Add(item);
			}
			else
			{
				// Optionally throw when a cyclic dependency is found
				if(throwOnCycle && !sorted.Contains(item))
				{
					throw new System.InvalidOperationException("Cyclic dependency found");
				}
			}
		}
	}
}
