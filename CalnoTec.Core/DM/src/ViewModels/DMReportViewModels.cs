/*
 * District report view models share one load cycle: each reads rows for the week ending today and
 * replaces Data only when the read succeeds. The KPI region view totals the district and each
 * store, and keeps a row-to-store map so that a tapped row opens the store view with its id. The
 * store view fetches the same district KPIs and keeps only its store's days. The weekly metric
 * view totals the metrics listed in a JSON file for the district and per store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Core.Services;
using CalnoTec.Core.DM.Models;
using CalnoTec.Core.DM.Services;
using CalnoTec.Core.DM.Services.Abstract;
using CalnoTec.Core.DM.Services.API;
using CalnoTec.Core.MGR.Models;
using CalnoTec.Core.MGR.Models.WeeklyReport;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.DM.ViewModels
{
    /// <summary>
    /// A district report of the seven days up to today, loaded on open and on reload; Data is the
    /// district's overview first, then its parts.
    /// </summary>
    public abstract class DMReportViewModel<T> : WFMViewModel
    {
        protected readonly DMReportService _reports;
        protected readonly IDMModule _module;

        public List<T> Data { get; private set; }

        /// <summary>
        /// Evaluated on each load: a load on a Wednesday starts the week on the Thursday before, so
        /// the week includes today.
        /// </summary>
        protected DateTime WeekStart => DateTime.Today.AddDays(-6);

        /// <summary>The name of the district the module stands on.</summary>
        protected string District => _module.CurrentSite?.siteDescription ?? _module.CurrentSite?.siteId;

        protected DMReportViewModel(IConfigurationService config, IStringService localiser, DMReportService reports, IDMModule module) : base(config, localiser)
        {
            _reports = reports;
            _module = module;
        }

        /// <summary>The rows of the report, or null when the server gave none.</summary>
        protected abstract Task<List<T>> LoadData();

        /// <summary>
        /// OnViewInit and OnViewReload both call base first, then start Load without awaiting it,
        /// so the view appears before the rows arrive.
        /// </summary>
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

        public async void Load()
        {
            Loading = true;
            // A null result (failed or cancelled read) keeps the previous rows and raises no
            // change; Loading is reset either way.
            var data = await LoadData();
            if (data != null)
            {
                Data = data;
                RaisePropertyChanged(() => Data);
            }
            Loading = false;
        }

        /// <summary>
        /// The KPIs of store days added up; schedule accuracy is how close the worked hours came to the
        /// scheduled ones, as a fraction (1 when equal, 0 when off by all the scheduled hours or more).
        /// </summary>
        protected static KPIData Sum(string title, IEnumerable<DMStoreKPIDto> days, bool overview)
        {
            // Null counts add as zero. With 40 scheduled and 36 worked hours, accuracy is 1 - 4/40
            // = 0.9. With 90 worked hours, 1 - 50/40 is negative and is clamped to 0. With no
            // scheduled hours, accuracy is 0 even if hours were worked.
            var scheduled = days.Sum(d => d.ScheduledHours ?? 0);
            var actual = days.Sum(d => d.ActualHours ?? 0);
            return new KPIData
            {
                Title = title, IsOverview = overview, IsLoaded = true,
                ScheduleEdits = days.Sum(d => d.ScheduleEdits ?? 0),
                ScheduleAccuracy = scheduled == 0 ? 0 : Math.Max(0, 1 - Math.Abs(actual - scheduled) / scheduled),
                PunchExceptions = days.Sum(d => d.PunchExceptions ?? 0),
                PunchAdjustments = days.Sum(d => d.PunchAdjustments ?? 0),
                PayAdjustments = days.Sum(d => d.PayAdjustments ?? 0),
                PayAdjustmentAmount = days.Sum(d => d.PayAdjustmentAmount ?? 0),
                UnpairedPunches = days.Sum(d => d.UnpairedPunches ?? 0)
            };
        }
    }

    /// <summary>The district's KPIs, then each store's; a store opens its own overview.</summary>
    public class KPIRegionOverviewViewModel : DMReportViewModel<KPIData>
    {
        /// <summary>
        /// Filled on each successful load, so that OnStoreSelected can turn a tapped row back into
        /// its StoreId.
        /// </summary>
        private readonly Dictionary<KPIData, string> _stores = new Dictionary<KPIData, string>();

        protected override string AnalyticsViewModelName => "DM: KPI Region Overview";

        public ICommand StoreSelectedCommand => new ConsortiumCommand<KPIData>(OnStoreSelected);

        public KPIRegionOverviewViewModel(IConfigurationService config, IStringService localiser, DMReportService reports, IDMModule module)
            : base(config, localiser, reports, module) { }

        protected override async Task<List<KPIData>> LoadData()
        {
            var kpis = await _reports.GetKPIs(WeekStart, Token);
            if (kpis == null)
                return null;
            // Cleared only after a non-null reply, so a failed reload keeps the old Data and its
            // map in step.
            _stores.Clear();
            var data = new List<KPIData> { Sum(District, kpis, true) };
            // The district row comes first. Store rows follow the order in which each StoreId
            // first appears in the reply, and each is titled with the name on that store's first
            // entry.
            foreach (var store in kpis.GroupBy(k => k.StoreId))
            {
                var row = Sum(store.First().StoreName, store, false);
                _stores[row] = store.Key;
                data.Add(row);
            }
            return data;
        }

        private void OnStoreSelected(KPIData store)
        {
            // The district row is never put in the map, so tapping it, or a null row, opens
            // nothing.
            if (store != null && _stores.TryGetValue(store, out var storeId))
                ShowViewModel<KPIStoreOverviewViewModel>(new { storeId });
        }
    }

    /// <summary>One store's KPIs over the week, then day by day.</summary>
    public class KPIStoreOverviewViewModel : DMReportViewModel<KPIData>
    {
        private string _storeId;

        protected override string AnalyticsViewModelName => "DM: KPI Store Overview";

        public KPIStoreOverviewViewModel(IConfigurationService config, IStringService localiser, DMReportService reports, IDMModule module)
            : base(config, localiser, reports, module) { }

        public override void OnViewInit(IConfiguration values)
        {
            // Set before base.OnViewInit because base starts Load, and LoadData filters by this
            // id.
            _storeId = values.GetString("storeId");
            base.OnViewInit(values);
        }

        protected override async Task<List<KPIData>> LoadData()
        {
            // Fetches the whole district, then keeps this store's days in date order. A null reply
            // gives null, but a store with no entries gives a single overview row with a null
            // title and zero totals.
            var days = (await _reports.GetKPIs(WeekStart, Token))?.Where(k => k.StoreId == _storeId).OrderBy(k => k.BusinessDate).ToList();
            // Each day row is summed from that one day and titled with the current culture's short
            // weekday, day and month names.
            return days == null ? null : new[] { Sum(days.FirstOrDefault()?.StoreName, days, true) }.Concat(days.Select(d => Sum(d.BusinessDate.ToString("ddd d MMM"), new[] { d }, false))).ToList();
        }
    }

    /// <summary>The weekly metric report: the metrics dm://JasperMetrics.json lists, added up for the district, then per store.</summary>
    public class DMJasperMetricReportViewModel : DMReportViewModel<MetricReportData>
    {
        private readonly IFileService _files;
        private readonly DMCurrencyConverterService _converter;

        protected override string AnalyticsViewModelName => "DM: Weekly Report";

        public DMJasperMetricReportViewModel(IConfigurationService config, IStringService localiser, DMReportService reports, IDMModule module, IFileService files, DMCurrencyConverterService converter)
            : base(config, localiser, reports, module)
        {
            _files = files;
            _converter = converter;
        }

        protected override async Task<List<MetricReportData>> LoadData()
        {
            var stores = await _reports.GetMetrics(WeekStart, Token);
            if (stores == null)
                return null;
            // Read on every load, after a successful reply; each listed metric becomes one entry
            // of every row, in file order.
            var metrics = _files.ReadJSON<List<JasperMetric>>("dm://JasperMetrics.json");
            // The nullable Sum skips nulls and returns 0 for none, so a metric missing from a
            // store, or a store with null Metrics, counts as zero. Totals round to two places with
            // banker's rounding: 10.005 + 2.1 = 12.105 becomes 12.10.
            MetricReportData Report(string title, IEnumerable<DMStoreMetricsDto> of, bool overview) => new MetricReportData
            {
                Title = title, IsOverview = overview, IsLoaded = true,
                Data = metrics.Select(m => new MetricReportEntry
                {
                    Name = Localiser.Get(m.Name), Format = m.Format, IsSummary = m.Summary, CurrencySymbol = _converter.CurrencySymbol,
                    Value = of.Sum(s => s.Metrics != null && s.Metrics.TryGetValue(m.Id, out var value) ? value : null) is decimal sum ? Math.Round(sum, 2) : null
                }).ToList()
            };
            // The district row totals all stores; each store row covers only that store, in the
            // reply's order.
            return new[] { Report(District, stores, true) }.Concat(stores.Select(s => Report(s.StoreName, new[] { s }, false))).ToList();
        }
    }
}
