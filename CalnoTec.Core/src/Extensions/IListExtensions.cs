/*
 * Adds bulk and null-skipping add helpers to IList for reference types.
 */
using System.Collections.Generic;

namespace CalnoTec.Core.Extensions
{
    public static class IListExtensions
    {
        public static void AddRange<T>(this IList<T> collection, IEnumerable<T> enumerable) where T : class
        {
            // Adds the items one at a time, in enumeration order, through the list's own Add.
            foreach (T item in enumerable)
            {
                collection.Add(item);
            }
        }

        public static void AddIfNotNull<T>(this IList<T> collection, T obj) where T : class
        {
            // A null item is skipped silently.
            if(obj != null)
            { 
                collection.Add(obj); 
            }
        }
    }
}
