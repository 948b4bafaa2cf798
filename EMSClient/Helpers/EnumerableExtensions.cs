using System.Collections.Generic;
using System.Linq;

namespace EMSClient.Helpers
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Copies the sequence so a deferred query runs now, once, rather than on each enumeration.
        /// </summary>
        public static IEnumerable<T> ForceEvaluation<T>(this IEnumerable<T> source)
        {
            return source.ToArray();
        }

        /// <summary>
        ///     Good to use this when deferring execution and closing an IDisposable opened or referenced by the enumerator it is
        ///     applied against.
        /// </summary>
        public static IEnumerable<T> Use<T>(this IEnumerable<T> source)
        {
            try
            {
                foreach (var item in source)
                {
                    yield return item;
                }
            }
            finally
            {
                (source as System.IDisposable)?.Dispose();
            }
        }
    }
}
