using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Linq
{
    public static class StartsWithExtension
    {
        /// <typeparam name="T">The type to check for in a list</typeparam>
        /// <param name="mainList">The haystack to search within</param>
        /// <param name="subList">The needle(s) to search for</param>
        /// <returns>Whether the needles(s) were found in order to begin the list being searched within</returns>
        /// <remarks>
        /// <see href="https://stackoverflow.com/a/2642212"/>
        /// </remarks>
        public static bool StartsWith<T>(this IEnumerable<T> mainList, IEnumerable<T> subList)
        {
            // An empty subList gives true, and a mainList shorter than subList gives false; both
            // sequences may be enumerated more than once.
            return mainList.Take(subList.Count()).SequenceEqual(subList);
        }
    }
}
