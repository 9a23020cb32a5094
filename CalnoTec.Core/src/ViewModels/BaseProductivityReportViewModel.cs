/*
 * Runs a weekly productivity report screen. It builds the visible tabs from configuration flags,
 * selects the first one, and hooks the date spinner so that each date change fetches that week's
 * data from the daily report service. The fetched data, the currency converter and the current tab
 * are passed to the report data service, which calls back with sorted sections and graph data.
 * Fetches share one CancellationTokenSource field, so a newer fetch supersedes an older one and
 * only the latest result is kept. Switching tabs reshapes the cached data without fetching again.
 */
using System.Collections.Generic;
using Consortium.Client.Core;
using CalnoTec.Core.Services.Abstract;
using CalnoTec.Core.Controls;
using CalnoTec.Core.ProductivityReport.Models;
using System.Threading;
using CalnoTec.Core.App;
using System.Threading.Tasks;
using CalnoTec.Core.Sortable.ViewModels;
using System.Linq;
using CalnoTec.Core.Sortable;
using Consortium.App.Core;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ViewModels
{
    public abstract class BaseProductivityReportViewModel : SortableDataViewModel<ProductivityReportMetric>
    {
        private readonly IModuleSettingsService m_moduleSettingsService;
        private readonly IESSConfigurationService m_essConfigurationService;
        private readonly IProductivityReportDataService m_productivityDataService;
        private readonly IDailyProductivityReportService m_dailyProductivityReportService;
        /// <summary>
        /// Last fetched result that was not superseded; BuildProductivityReportData reads it again
        /// on every tab switch, so it must stay set between fetches.
        /// </summary>
        private ProductivityReportData m_productivityData;
        /// <summary>
        /// Non-null while a fetch is in flight; each new fetch cancels and replaces it.
        /// </summary>
        private CancellationTokenSource m_cancellationTokenSource;
        private SiteManagerFunctionModule m_module;
    
        private IDateSpinnerHandler m_dateSpinner;
        public IDateSpinnerHandler DateSpinner
        {
            get
            {
                return m_dateSpinner;
            }
            set
            {
                m_dateSpinner = value;
                RaisePropertyChanged(() => DateSpinner);
            }
        }

        private ICurrencyConverterService m_currencyConverter;
        public ICurrencyConverterService CurrencyConverterService
        {
            get
            {
                return m_currencyConverter;
            }
            set
            {
                m_currencyConverter = value;
                RaisePropertyChanged(() => CurrencyConverterService);
            }
        }

        private ProductivityReportTabType m_currentTab;
        public ProductivityReportTabType CurrentTab
        {
            get
            {
                return m_currentTab;
            }
            set
            {
                m_currentTab = value;
                RaisePropertyChanged(() => CurrentTab);
            }
        }

        /// <summary>
        /// Index of CurrentTab within Tabs. For example, Tabs [Sales, Hours] with CurrentTab Hours
        /// gives 1; a null Tabs or an absent tab gives 0, the same as the first segment.
        /// </summary>
        public int CurrentTabSegment
        {
            get
            {
                if (Tabs == null)
                {
                    return 0;
                }

                for (int i = 0; i < Tabs.Count; i++)
                {
                    if (Tabs[i].Type == CurrentTab)
                    {
                        return i;
                    }

                } 
                return 0;
            }
        }

        private List<ProductivityReportTab> m_tabs;
        public List<ProductivityReportTab> Tabs
        {
            get
            {
                return m_tabs;
            }
            set
            {
                m_tabs = value;
                RaisePropertyChanged(() => Tabs);
                // TotalTabs is computed from m_tabs and has no setter of its own, so its change
                // notification is raised here.
                RaisePropertyChanged(() => TotalTabs);
            }
        }

        private List<ProductivityGraphData> m_graphData;
        public List<ProductivityGraphData> GraphData
        {
            get
            {
                return m_graphData;
            }
            set
            {
                m_graphData = value;
                RaisePropertyChanged(() => GraphData);
            }
        }

        public int TotalTabs
        {
            get
            {
                if (m_tabs == null)
                {
                    return 0;
                }

                return m_tabs.Count;
            }
        }

        private string m_region;
        public string Region
        {
            get
            {
                return m_region;
            }
            set
            {
                m_region = value;
                RaisePropertyChanged(() => Region);
            }
        }

        public BaseProductivityReportViewModel(IConfigurationService config,
                                               IStringService localiser,
                                               IDailyProductivityReportService dailyProductivityReportService,
                                               IESSConfigurationService essConfigurationService,
                                               IModuleSettingsService moduleSettingsService,
                                               SiteManagerFunctionModule module,
                                               IProductivityReportDataService productivityDataService,
                                               ICurrencyConverterService converter) : base(config, localiser)
        {
            m_dailyProductivityReportService = dailyProductivityReportService;
            m_moduleSettingsService = moduleSettingsService;
            m_essConfigurationService = essConfigurationService;
            m_module = module;
            m_productivityDataService = productivityDataService;
            m_currencyConverter = converter;

            // The field is assigned directly above, bypassing the property setter, so the
            // notification is raised by hand.
            RaisePropertyChanged(() => CurrencyConverterService);
            DateSpinner = new DateSpinnerHandler(localiser, config, moduleSettingsService);
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            // Tabs must exist before the first tab can be chosen, and CurrentTab must be set
            // before any data is built for it.
            BuildTabs();

            if (Tabs != null && Tabs.Any())
            {
                CurrentTab = Tabs[0].Type;
            }

            // From here on every spinner date change runs RetrieveData; the handler is attached
            // before Init so the first date set by Init can reach it.
            DateSpinner.OnUpdatedDate += RetrieveData;
            DateSpinner.Init(System.DateTime.Now, Controls.DateSpinner.TimePeriod.Week, false);
        }

        public override void OnViewReload()
        {
            base.OnViewReload();
            RetrieveData();
        }

        protected async void RetrieveData()
        {
            // Set before the await; GetProductivityReportData clears it at the end, and the base
            // class runs LoadComplete on that true-to-false change.
            Loading = true;
            await GetProductivityReportData();
        }

        protected void ConvertDate(System.DateTime date)
        {
            // Snaps the spinner to the start of the week containing the date, using the module's
            // configured first day of week.
            DateSpinner.CurrentDate = date.GetStartOfWeek(m_moduleSettingsService.FirstDayOfWeek.DayOfWeek, 0);
        }

        private async Task GetProductivityReportData()
        {
            // A fetch still in flight is cancelled here so that its result is discarded when it
            // arrives.
            if (m_cancellationTokenSource != null)
            {
                m_cancellationTokenSource.Cancel();
                m_cancellationTokenSource = null;
            }

            m_cancellationTokenSource = new CancellationTokenSource();
            // The token is kept in a local so this call checks its own request even after a newer
            // call replaces the field.
            CancellationToken ct = m_cancellationTokenSource.Token;

            // The service result is assigned only when this request has not been superseded, so the
            // field never holds an older week's data.
            var data = await m_dailyProductivityReportService.GetProductivityReportData(DateSpinner.CurrentDate, ct);
            if (!ct.IsCancellationRequested)
            {
                 m_productivityData = data;
                 BuildProductivityReportData();
            }
            
            // Only a call that was not superseded releases the shared source; a cancelled call
            // leaves the field alone because it now belongs to the newer request.
            if (!ct.IsCancellationRequested && m_cancellationTokenSource != null)
            {
                m_cancellationTokenSource.Dispose();
                m_cancellationTokenSource = null;
            }

            // Falls back to the site id when the site has no description.
            Region = m_module.CurrentSite.siteDescription ?? m_module.CurrentSite.siteId;
            // Runs whether or not the request was cancelled.
            Loading = false;
        }

        public void BuildProductivityReportData()
        {
            // The service delivers its results through the two callbacks below rather than a
            // return value; this is called both after a fetch and on a tab switch.
            m_productivityDataService.GetProductivityReportData(m_currencyConverter, m_productivityData, CurrentTab, OnProductivityDataLoaded, OnProductivityGraphDataLoaded);
        }

        public void OnProductivityDataLoaded(List<SortableSection<ProductivityReportMetric>> sections)
        {
            // Hands the sections to the sortable base class.
            OnDataLoaded(sections);
        }

        public void OnProductivityGraphDataLoaded(List<ProductivityGraphData> graphData)
        {
            GraphData = graphData;
        }

        /// <summary>
        /// Tabs are added in the fixed order Costs, Sales, Hours, and TabPosition counts only the
        /// shown tabs. For example, with every cost flag off, Sales gets 0 and Hours gets 1. With
        /// no flags set, Tabs becomes an empty list.
        /// </summary>
        public void BuildTabs()
        {
            var tabs = new List<ProductivityReportTab>();
			int tabPosition = 0;
            if (CanShowCostsTab())
            {
                tabs.Add( new ProductivityReportTab()
                {    
                    Title = Localiser.Get("dm_productivityreport_tab_costs"),
                    TabPosition = tabPosition,
                    Type = ProductivityReportTabType.Costs
                });
                tabPosition++;
            }
            
            if (CanShowSalesTab())
            {
                tabs.Add(new ProductivityReportTab()
                {    
                    Title = Localiser.Get("dm_productivityreport_tab_sales"),
                    TabPosition = tabPosition,
                    Type = ProductivityReportTabType.Sales
                });
                tabPosition++;
            }

            if (CanShowHoursTab())
            {
                tabs.Add(new ProductivityReportTab()
                {    
                    Title = Localiser.Get("dm_productivityreport_tab_hours"),
                    TabPosition = tabPosition,
                    Type = ProductivityReportTabType.Hours
                });
                tabPosition++;
            }

            Tabs = tabs;
        }

        public virtual bool CanShowCostsTab()
        {
            // The tab is shown when any one of its four display flags is on; subclasses may
            // override this.
            if (m_essConfigurationService.ShowScheduleCost ||
                m_essConfigurationService.ShowPunchedCost ||
                m_essConfigurationService.ShowScheduleVarianceInCurrentCurrency ||
                m_essConfigurationService.ShowScheduleVarianceInPercentage)
            {
                return true;
            }

            return false;
        }

        public virtual bool CanShowSalesTab()
        {
            if (m_essConfigurationService.ShowForecastedSales ||
                m_essConfigurationService.ShowActualSales ||
                m_essConfigurationService.ShowSalesVariance ||
                m_essConfigurationService.ShowSalesVarianceInPercentage)
            {
                return true;
            }

            return false;
        }

        public virtual bool CanShowHoursTab()
        {
            if (m_essConfigurationService.ShowScheduleHours ||
                m_essConfigurationService.ShowActualHours ||
                m_essConfigurationService.ShowScheduleHoursVariance ||
                m_essConfigurationService.ShowScheduleHoursVarianceInPercentage)
            {
                return true;
            }

            return false;
        }

        public void OnTabSelected(int segment)
        {
            // Indices at or beyond the end of Tabs are ignored; a valid one rebuilds from
            // m_productivityData with no new fetch.
            if (Tabs != null && Tabs.Count > segment)
            {
                CurrentTab = Tabs[segment].Type;
                BuildProductivityReportData();
            }
        }
    }
}
