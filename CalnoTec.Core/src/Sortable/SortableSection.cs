/*
 * Typed section of sortable rows together with their per-column comparers; Items builds a new list
 * copy of Data on every read.
 */
using Consortium.Controls.Core;
using System.Collections;
using System.Collections.Generic;
using CalnoTec.Core.Common;

namespace CalnoTec.Core.Sortable
{
    public class SortableSection<T> : SortableSection, ISection
        where T : SortableData, new()
    {
        public T[] Data { get; set; }

        public SortableDataComparer<T>[] Comparers { get; set; }
        public virtual IList Items { get { return new List<T>(Data); } }
    }
}
