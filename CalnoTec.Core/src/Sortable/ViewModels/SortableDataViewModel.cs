/*
 * Base view model that owns a sortable data handler and passes its sections, default sort column
 * and sort requests through to it, re-raising handler changes as a change to Data.
 */
using Consortium.App.Core;
using Consortium.Client.Core;
using System.Collections.Generic;
using System.Linq.Expressions;
using CalnoTec.Core.Common;
using CalnoTec.Core.Services;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.Sortable.ViewModels
{
    public abstract class SortableDataViewModel<T> : WFMViewModel
        where T : SortableData, new()
    {
        /// <summary>
        /// Created in the constructor and never replaced, so Data always reflects this handler.
        /// </summary>
        private readonly ISortableDataHandler<T> SortableViewModel;

        /// <summary>
        /// Passed to every column that BuildSection creates, so it has to be set before sections
        /// are built to take effect.
        /// </summary>
        public bool ShouldResizeHeader { get; protected set; } = false;

        public List<SortableSection<T>> Data
        {
            get
            {
                return SortableViewModel.Data;
            }
        }

        public int DefaultSortIndex
        {
            get
            {
                return SortableViewModel.DefaultSortIndex;
            }
            set
            {
                SortableViewModel.DefaultSortIndex = value;
            }
        }

        public SortableDataViewModel(IConfigurationService configuration, IStringService stringService)
            : base(configuration, stringService)
        {
            SortableViewModel = new SortableDataHandler<T>();
            SortableViewModel.DataChanged += () =>
            {
                RaisePropertyChanged(() => Data);
            };
        }

        protected SortableSection<T> BuildSection(string name, string[] columns, int[] weights, string emptyString, IEnumerable<T> data, SortableDataComparer<T>[] customSorts)
        {
            // Sections built through this view model get no subtitle.
            return SortableViewModel.BuildSection(name, columns, weights, emptyString, data, customSorts, null, ShouldResizeHeader);
        }

        // A method to be called by parent view to update the sections
        protected void OnDataLoaded(List<SortableSection<T>> sections)
        {
            SortableViewModel.OnDataLoaded(sections);
        }

        protected void OnDataLoaded(SortableSection<T> section)
        {
            // Wraps one section in a list so it follows the same restore-or-default rules as a
            // multi-section load.
            SortableViewModel.OnDataLoaded(new List<SortableSection<T>> { section });
        }

        // Response to command built by parent views for the CellComponentButtons
        protected void SortSections(SortableCommandParameter param)
        {
            // No record of the request is kept here, so after a reload only the handler's own
            // restore of the previous sort state applies.
            SortableViewModel.SortSections(param);
        }
    }
}
