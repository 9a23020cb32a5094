/*
 * Base view model for date-controlled screens that exposes a sortable data handler's sections and
 * forwards section building, loading and sorting to it. It remembers the last column the user
 * sorted and the resulting direction. When sections built with comparers are loaded again, it
 * sorts that column once more in the remembered direction.
 */
using Consortium.App.Core;
using Consortium.Client.Core;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CalnoTec.Core.Common;
using CalnoTec.Core.Services;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.Sortable.ViewModels
{
    public abstract class DateControlSortableDataViewModel<T> : BaseDateControlViewModel
        where T : SortableData, new()
    {
        private ISortableDataHandler<T> m_sortableDataHandler;
        /// <summary>
        /// The last request passed to SortSections, kept so it can be replayed after a reload.
        /// </summary>
        private SortableCommandParameter m_sortableCommandParameter;
        /// <summary>
        /// True when the most recent BuildSection call received comparers.
        /// </summary>
        private bool m_wasExceptionToggled = false;
        /// <summary>
        /// The direction that the last SortSections call left on its column.
        /// </summary>
        private bool m_isAscendingSortOrder;

        public List<SortableSection<T>> Data
        {
            get
            {
                return m_sortableDataHandler.Data;
            }
        }

        public int DefaultSortIndex
        {
            get
            {
                return m_sortableDataHandler.DefaultSortIndex;
            }
            set
            {
                m_sortableDataHandler.DefaultSortIndex = value;
            }
        }

        public DateControlSortableDataViewModel(IConfigurationService configuration, IStringService stringService, IModuleSettingsService moduleSettings)
            : base(configuration, stringService, moduleSettings)
        {
            // Each view model owns its own handler, and handler changes become a property change
            // for Data.
            m_sortableDataHandler = new SortableDataHandler<T>();
            m_sortableDataHandler.DataChanged += () =>
            {
                RaisePropertyChanged(() => Data);
            };
        }

        protected SortableSection<T> BuildSection(string name, string[] columns, int[] weights, string emptyString, IEnumerable<T> data, SortableDataComparer<T>[] customSorts, string subtitle = null)
        {
            // Check if an exception was toggled
            m_wasExceptionToggled = (customSorts != null);
            // Only the most recent call sets m_wasExceptionToggled, so the last section built
            // decides whether a reload replays the user's sort.
            return m_sortableDataHandler.BuildSection(name, columns, weights, emptyString, data, customSorts, subtitle, false);
        }

        // A method to be called by parent view to update the sections
        protected void OnDataLoaded(List<SortableSection<T>> sections)
        {
            // The handler first restores or defaults the sorts, and the replay below then takes
            // precedence for the remembered column.
            m_sortableDataHandler.OnDataLoaded(sections);

            // If an exception was toggled and there is a parameter for sorting
            if (m_wasExceptionToggled && m_sortableCommandParameter != null
                && m_sortableCommandParameter.Section < Data.Count
                && m_sortableCommandParameter.Index < Data[m_sortableCommandParameter.Section].Sorts.Length
                && Data[m_sortableCommandParameter.Section].Sorts[m_sortableCommandParameter.Index].Sortable)
            {
                // You need to invert the sorting for handling exceptions
                Data[m_sortableCommandParameter.Section].Sorts[m_sortableCommandParameter.Index].Ascending = !m_isAscendingSortOrder;
                // Both flags are set to the opposite of the remembered direction because
                // SortSections flips them back; for example, a remembered true is set to false
                // here and the sort then runs ascending.
                Data[m_sortableCommandParameter.Section].Comparers[m_sortableCommandParameter.Index].Ascending = !m_isAscendingSortOrder;

                // Then perform the sort
                m_sortableDataHandler.SortSections(m_sortableCommandParameter);
            }
        }

        /// <summary>
        /// A single-section load does not replay the user's sort.
        /// </summary>
        protected void OnDataLoaded(SortableSection<T> section)
        {
            m_sortableDataHandler.OnDataLoaded(new List<SortableSection<T>> { section });
        }

        // Response to command built by parent views for the CellComponentButtons
        protected void SortSections(SortableCommandParameter param)
        {
            // Stored before sorting, while the direction is read back after the handler has
            // flipped it.
            m_sortableCommandParameter = param;
            m_sortableDataHandler.SortSections(param);
            m_isAscendingSortOrder = Data[param.Section].Sorts[param.Index].Ascending;
        }
    }
}
