/*
 * Holds the sections behind a sortable table view together with the sort state of their columns.
 * BuildSection creates a section with one SortableState per column and a placeholder row when
 * there is no data. A column is marked sortable only when a comparer is given for it. OnDataLoaded
 * installs a new list of sections: if the list matches the previous one in section count and total
 * comparer count, each section inherits the old sort state and is re-sorted by its last column;
 * otherwise the default column is applied. SortSections flips one column's direction and re-sorts,
 * and both methods raise DataChanged afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalnoTec.Core.Common;

namespace CalnoTec.Core.Sortable
{
    public class SortableDataHandler<T> : ISortableDataHandler<T>
        where T : SortableData, new()
    {
        /// <summary>
        /// Column applied to fresh sections in OnDataLoaded, and a negative value skips that sort.
        /// It must be a valid column index in every section that has columns.
        /// </summary>
        int m_defaultSortIndex;
        public int DefaultSortIndex
        {
            get
            {
                return m_defaultSortIndex;
            }
            set
            {
                m_defaultSortIndex = value;
            }
        }

        // This is the view source for the sortable columns
        List<SortableSection<T>> m_data;
        /// <summary>
        /// Replaced as a whole by OnDataLoaded, and indexed by section number in SortSections.
        /// </summary>
        public List<SortableSection<T>> Data
        {
            get
            {
                return m_data;
            }
            private set
            {
                m_data = value;
            }
        }

        /// <summary>
        /// Invoked after each load or sort; the view models use it to raise a change for their Data
        /// property.
        /// </summary>
        public Action DataChanged { get; set; }

        // Add a new section to be used later in the parent view
        public virtual SortableSection<T> BuildSection(string name, string[] columns, int[] weights, string emptyString, IEnumerable<T> data, SortableDataComparer<T>[] customSorts = null, string subtitle = null, bool shouldResizeHeader = false)
        {
            // A LastSortIndex of -1 means no column has been sorted yet.
            var section = new SortableSection<T>
            {
                Name = name,
                Subtitle = subtitle,
                LastSortIndex = -1,
                Sorts = new SortableState[columns.Length],
            };

            // Columns and weights are paired by index, so weights needs at least as many entries
            // as columns.
            for (int i = 0; i < columns.Length; i++)
            {
                section.Sorts[i] = new SortableState
                {
                    Index = i,
                    Name = columns[i],
                    Weight = weights[i],
                    ShouldResizeHeader = shouldResizeHeader,
                };
            }

            // Null or empty data yields a single new T carrying only emptyString.
            if (data == null || data.Count() == 0)
            {
                section.Data = new T[] { new T {EmptyString = emptyString } };
            }
            else
            {
                section.Data = data.ToArray();

                for (int i = 0; i < section.Data.Length; i++)
                {
                    // Every row receives the same weights array instance.
                    section.Data[i].Weights = weights;
                }

            }

            for (int i = 0; i < section.Sorts.Length; i++)
            {
                // For example, three columns with customSorts {null, c} give sortable flags false,
                // true, false.
                section.Sorts[i].Sortable = (customSorts != null && customSorts.Length > i && customSorts[i] != null);
            }

            // Comparers share their index with the columns, and a null entry marks an unsortable
            // column.
            section.Comparers = customSorts;

            if (customSorts != null)
            {
                for (int i = 0; i < customSorts.Length; i++)
                {
                    if (customSorts[i] != null)
                    {
                        // Each column starts with the direction and last-sort flag its comparer
                        // already holds.
                        section.Sorts[i].Ascending = customSorts[i].Ascending;
                        section.Sorts[i].LastSort = customSorts[i].LastSort;
                    }
                }
            }

            return section;
        }

        // A method to be called by parent view to update the sections
        public void OnDataLoaded(List<SortableSection<T>> sections)
        {

            // SectionIndex is always taken from the position in the new list.
            for (int i = 0; i < sections.Count; i++)
            {
                sections[i].SectionIndex = i;
            }

            // If the data is new (sections have changed), apply default sort, otherwise
            // reapply old sorts
            if (Data != null && Data.Count == sections.Count && CheckComparersMatch(sections))
            {
                // Sections are paired by position. The match test compares counts only, not names
                // or columns.
                for (int i = 0; i < Data.Count; i++)
                {
                    ReapplySectionData(Data[i], sections[i]);
                }
            }
            else
            {
                // Fresh sections get the default sort, in whatever direction each comparer's
                // Ascending flag currently holds.
                if (DefaultSortIndex >= 0)
                {
                    foreach (var section in sections)
                    {
                        if (section.Sorts != null
                            && section.Sorts.Count() > 0
                            && section.Sorts[DefaultSortIndex].Sortable)
                        {
                            //Use Default comparers
                            section.LastSortIndex = DefaultSortIndex;
                            Array.Sort(section.Data, section.Comparers[DefaultSortIndex]);
                            section.Sorts[DefaultSortIndex].LastSort = true;
                            section.Comparers[DefaultSortIndex].LastSort = true;
                        }
                    }
                }
            }
            // The new list replaces the old one only after sorting, so ReapplySectionData can
            // still read the previous state.
            Data = sections;
            if (DataChanged != null)
            {
                DataChanged();
            }
        }

        /// <summary>
        /// Counts comparer slots across all sections, null entries included; for example, two
        /// sections with three slots each give 6.
        /// </summary>
        bool CheckComparersMatch(List<SortableSection<T>> sections)
        {
            var newComparerCount = sections.Where(o => o.Comparers != null).SelectMany(o => o.Comparers).Count();
            var oldComparerCount = Data.Where(o => o.Comparers != null).SelectMany(o => o.Comparers).Count();
            return newComparerCount == oldComparerCount;
        }

        // Response to command built by parent views for the CellComponentButtons
        public void SortSections(SortableCommandParameter param)
        {
            // The request is ignored when the section slot is null or the column has no comparer.
            // An out-of-range section or index throws.
            if (Data[param.Section] == null || !Data[param.Section].Sorts[param.Index].Sortable)
            {
                return;
            }

            Data[param.Section].LastSortIndex = param.Index;

            // The column state and its comparer each flip their own flag; for example, a fresh
            // column starting at false sorts ascending on the first request.
            Data[param.Section].Sorts[param.Index].Ascending =
                !Data[param.Section].Sorts[param.Index].Ascending;

            Data[param.Section].Comparers[param.Index].Ascending =
                !Data[param.Section].Comparers[param.Index].Ascending;

            Array.Sort(Data[param.Section].Data, Data[param.Section].Comparers[param.Index]);

            // Leaves only the requested column marked as last sorted.
            for (int i = 0; i < Data[param.Section].Sorts.Length; i++)
            {
                if (Data[param.Section].Sorts[i] != null)
                {
                    Data[param.Section].Sorts[i].LastSort = param.Index == i;
                    Data[param.Section].Comparers[param.Index].LastSort = param.Index == i;
                }
            }

            if (DataChanged != null)
            {
                DataChanged();
            }
        }

        /// <summary>
        /// Copies directions and last-sort flags from the old section to the new one at the same
        /// position, then re-sorts the new rows by the last column used. The old section needs at
        /// least as many columns as the new one.
        /// </summary>
        void ReapplySectionData(SortableSection<T> from, SortableSection<T> to)
        {
            if (from == null || to == null)
            {
                return;
            }

            for (int i = 0; i < to.Sorts.Length; i++)
            {
                to.Sorts[i].Ascending = from.Sorts[i].Ascending;
                to.Sorts[i].LastSort = from.Sorts[i].LastSort;
            }

            if (to.Comparers != null && from.Comparers != null)
            {
                for (int i = 0; i < to.Comparers.Length; i++)
                {
                    if (to.Comparers[i] != null && from.Comparers[i] != null)
                    {
                        to.Comparers[i].Ascending = from.Comparers[i].Ascending;
                        to.Comparers[i].LastSort = from.Comparers[i].LastSort;
                    }
                }
            }

            var lastSortIndex = from.LastSortIndex;
            to.LastSortIndex = lastSortIndex;

            // A value of -1 means the old section was never sorted, so the new rows keep their
            // incoming order.
            if (lastSortIndex != -1 && to.Sorts[lastSortIndex].Sortable)
            {
                Array.Sort(to.Data, to.Comparers[lastSortIndex]);
            }
        }
    }
}
