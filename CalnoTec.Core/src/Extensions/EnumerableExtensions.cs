/*
 * LINQ helpers: None negates Any with a predicate, and IsNullOrEmpty treats a null sequence as
 * empty.
 */
using System.Collections.Generic;
using System.Linq;

namespace CalnoTec.Core.Extensions
{
    public static class EnumerableExtensions
    {
        public static bool None<TSource>(this IEnumerable<TSource> source, System.Func<TSource, bool> predicate)
        {
            return !source.Any(predicate);
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> sourceCollection)
        {
            // The null check runs first, so Any is never called on null.
            return sourceCollection == null || !sourceCollection.Any();
        }
    }
}
