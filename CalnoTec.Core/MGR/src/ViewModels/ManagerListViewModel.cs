/*
 * Base for filterable manager lists. A subclass's LoadItems fetches rows and hands them to
 * SetItems, which keeps the full list and calls Rebuild. Rebuild passes only the rows that Shows
 * accepts into one section through OnDataLoaded. Changing the search text or the filter also runs
 * Rebuild over the rows already held, so narrowing the list never calls the service again. Load
 * wraps LoadItems with the Loading flag and runs on view init and on reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Common;
using CalnoTec.Core.Common;
using CalnoTec.Core.MGR.Interfaces;
using CalnoTec.Core.MGR.Services.Abstract;
using CalnoTec.Core.Sortable.ViewModels;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.MGR.ViewModels
{
    /// <summary>
    /// A manager list: loads its rows through the site manager service, shows those matching the search text
    /// (first column) and the chosen filter values (filter column), and reports failures through the result handler.
    /// </summary>
    public abstract class ManagerListViewModel<T> : SortableDataViewModel<T>, ISearchViewModel where T : SortableData, new()
    {
        protected readonly ISiteMgrService m_service;
        protected readonly ResultHandler m_resultHandler;
        /// <summary>
        /// Every row from the last SetItems, before search and filter. It starts empty, so Rebuild
        /// and ShowFilters work before the first load.
        /// </summary>
        private List<T> m_items = new List<T>();
        private string m_searchText;
        /// <summary>
        /// An empty array means no filter; ActiveFilters and Shows both rely on that.
        /// </summary>
        private string[] m_filter = new string[0];

        protected ManagerListViewModel(ISiteMgrService service, ResultHandler resultHandler, IConfigurationService configuration, IStringService stringService)
            : base(configuration, stringService)
        {
            m_service = service;
            m_resultHandler = resultHandler;
        }

        /// <summary>Localisation keys of the column titles.</summary>
        protected abstract string[] Headers { get; }

        /// <summary>The column the filter screen offers values of; -1 when the list has no filter.</summary>
        protected virtual int FilterColumn => -1;

        protected abstract Task LoadItems();

        public IReadOnlyList<T> Items => m_items;

        public string SearchText
        {
            get => m_searchText;
            // Each change rebuilds the visible rows from m_items at once, without a new service
            // call.
            set { m_searchText = value; RaisePropertyChanged(() => SearchText); Rebuild(); }
        }

        public bool IsFilteringAvailable => FilterColumn >= 0;

        public bool ActiveFilters => m_filter.Length > 0;

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            Load();
        }

        public override void OnViewReload()
        {
            base.OnViewReload();
            Load();
        }

        /// <summary>
        /// Callers cannot await an async void method, so views follow progress only through
        /// Loading. The finally block clears Loading whether LoadItems completes or throws.
        /// </summary>
        public async void Load()
        {
            Loading = true;
            try
            {
                await LoadItems();
            }
            finally
            {
                Loading = false;
            }
        }

        /// <summary>False for a failed result, after showing it.</summary>
        protected bool Check(PELDAVIK.WFM.API.Common.Result result)
        {
            // A failed result is first offered to the handler, and the generic error shows only
            // when the handler declines it. Callers skip their SetItems on false, so the previous
            // rows stay.
            if (!result.Success && !m_resultHandler.TryHandleResponse(result))
            {
                m_resultHandler.ShowUnknownError(result);
            }
            return result.Success;
        }

        protected void SetItems(IEnumerable<T> items)
        {
            // Materialised once, so later filter passes do not re-run the caller's projection.
            m_items = items.ToList();
            Rebuild();
        }

        /// <summary>
        /// The search matches anywhere in the first column, ignoring case in the current culture:
        /// "sm" matches "Smith, Ann". With a filter set, the filter-column value must be one of the
        /// chosen values. A null or too-short Columns counts as empty text for the search and as
        /// null for the filter, so such a row fails any active filter.
        /// </summary>
        protected virtual bool Shows(T item) =>
            (string.IsNullOrEmpty(m_searchText) || (item.Columns?.FirstOrDefault() ?? string.Empty).IndexOf(m_searchText, StringComparison.CurrentCultureIgnoreCase) >= 0)
            && (m_filter.Length == 0 || m_filter.Contains(item.Columns?.ElementAtOrDefault(FilterColumn)));

        protected void Rebuild()
        {
            // Every column gets weight 1 and its localised header; the empty text shows when no
            // row passes Shows.
            OnDataLoaded(BuildSection(Title, Headers.Select(h => Localiser.Get(h)).ToArray(), Headers.Select(h => 1).ToArray(), Localiser.Get("manager_list_empty"), m_items.Where(Shows), null));
        }

        public void ShowFilters()
        {
            // The options are the distinct, non-empty filter-column values of all loaded rows, not
            // only the visible ones, sorted and joined with "|". Both this and
            // Headers[FilterColumn] need FilterColumn >= 0.
            var options = m_items.Select(x => x.Columns?.ElementAtOrDefault(FilterColumn)).Where(x => !string.IsNullOrEmpty(x)).Distinct().OrderBy(x => x);
            ShowViewModel<FilterSelectionViewModel>(new { title = Localiser.Get(Headers[FilterColumn]), options = string.Join("|", options), selected = string.Join("|", m_filter) });
        }

        /// <summary>The values chosen on the filter screen.</summary>
        public void OnReturn(FilterSelection selection)
        {
            // An empty selection turns filtering off again.
            m_filter = selection.Selected;
            RaisePropertyChanged(() => ActiveFilters);
            Rebuild();
        }
    }
}
