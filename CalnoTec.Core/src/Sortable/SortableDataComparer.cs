/*
 * Base comparer holding the direction and last-sort flags that the sort handler reads and toggles.
 * The default Compare treats every pair as equal.
 */
using System.Collections.Generic;
using CalnoTec.Core.Common;

namespace CalnoTec.Core.Sortable
{
    public class SortableDataComparer<T> : IComparer<T>
    {
        public bool Ascending { get; set; }
        public bool LastSort { get; set; }
        public virtual int Compare(T x, T y)
        {
            return 0;
        }
    }
}
