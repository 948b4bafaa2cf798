/*
 * Extension helpers that add every item of a sequence to any ICollection; Populate first clears
 * the target, so it replaces the contents instead of appending.
 */
using System.Collections.Generic;

namespace GARRALIN.Licensing.Presentation.Infrastructure.Collection
{
    public static class CollectionExtensions
    {
        public static void AddRange<T>(this ICollection<T> target, IEnumerable<T> source)
        {
            foreach (var element in source)
            {
                target.Add(element);
            }
        }

        public static void Populate<T>(this ICollection<T> target, IEnumerable<T> source)
        {
            target.Clear();
            target.AddRange(source);
        }
    }
}
