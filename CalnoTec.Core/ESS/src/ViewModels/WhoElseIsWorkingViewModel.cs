/*
 * Lists the names of colleagues working around one shift. When the view opens with a "shift"
 * value, Load reads the who-else-is-working filters from the ESS configuration and the site id and
 * week start from the module settings. It asks the server, then hands the names of the employees
 * who have shifts to the sortable base as one section. CenterOnIndex is a bindable row index.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using Siesta;
using WFMPlus.API;
using CalnoTec.Core.Common;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Services;
using CalnoTec.Core.Sortable.ViewModels;

namespace CalnoTec.Core.ESS.ViewModels
{
    /// <summary>
    /// The colleagues working around one of the employee's shifts, filtered as the configuration says.
    /// </summary>
    public class WhoElseIsWorkingViewModel : SortableDataViewModel<SortableData>
    {
        readonly ISiestaClient m_client;
        readonly IESSConfigurationService m_essConfig;
        readonly ESSModuleSettingsService m_moduleSettings;
        int m_centerOnIndex;

        protected override string AnalyticsViewModelName => "ESS: Who Else Is Working";

        /// <summary>
        /// The row the list scrolls to.
        /// </summary>
        public int CenterOnIndex
        {
            get => m_centerOnIndex;
            set
            {
                m_centerOnIndex = value;
                // Notifies on every set, even when the value is unchanged.
                RaisePropertyChanged(() => CenterOnIndex);
            }
        }

        public WhoElseIsWorkingViewModel(IConfigurationService configuration, IStringService stringService, ISiestaClient client, IESSConfigurationService essConfig, ESSModuleSettingsService moduleSettings)
            : base(configuration, stringService)
        {
            m_client = client;
            m_essConfig = essConfig;
            m_moduleSettings = moduleSettings;
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            // Without values, or without a "shift" value, nothing loads.
            if (values != null && values.HasValue("shift"))
            {
                // The task is discarded, so OnViewInit returns before the server replies.
                _ = Load(values.GetObject<ScheduleEvent>("shift"));
            }
        }

        /// <summary>
        /// Asks the server who else works around the shift and lists their names.
        /// </summary>
        public async Task Load(ScheduleEvent shift)
        {
            // Both filters parse case-insensitively; a missing or unknown setting leaves the
            // enum's zero value.
            Enum.TryParse(m_essConfig.WhoElseIsWorkingTimeFilter, true, out ShiftTimeFiltering time);
            Enum.TryParse(m_essConfig.WhoElseIsWorkingDetailFilter, true, out ShiftDetailFiltering detail);
            // A shift without a start falls back to today; the time of day is dropped.
            var start = (shift.Start ?? DateTime.Today).Date;
            // WeekStart steps back (dayOfWeek - startOfWeek + 7) % 7 days; e.g. a Wednesday (3)
            // with weeks starting Monday (1) goes back 2 days. Without site settings, site 0 and
            // Sunday (0) are used.
            var request = new GetWhoElseIsWorkingRequest
            {
                SiteId = m_moduleSettings.SiteSettings?.SiteID ?? 0,
                WeekStart = start.AddDays(-(((int)start.DayOfWeek - (m_moduleSettings.SiteSettings?.StartOfWeek ?? 0) % 7 + 7) % 7)),
                SurroundingShiftId = shift.ShiftId,
                FilterOnTime = time,
                FilterOnShiftDetail = detail,
                ProximityHours = m_essConfig.WhoElseIsWorkingProximityHours
            };
            Loading = true;
            var reply = await m_client.Get<GetWhoElseIsWorkingResponse>(request);
            Loading = false;
            // A failed reply, or one without a schedule, leaves rows null.
            var schedule = reply?.Success == true ? reply.Object?.Schedule : null;
            // Employees whose Shifts are null or empty are dropped; each row's single column is
            // the full name.
            var rows = schedule?.Employees?.Where(e => e.Shifts?.Count > 0).Select(e => new SortableData { Columns = new[] { e.FullName } }).ToList();
            // A null rows list becomes empty, so the section and its empty text still reach
            // OnDataLoaded.
            OnDataLoaded(BuildSection(Localiser.Get("whoelseisworking_title"), new[] { Localiser.Get("whoelseisworking_name") }, new[] { 1 }, Localiser.Get("whoelseisworking_empty"), rows ?? new System.Collections.Generic.List<SortableData>(), null));
        }
    }
}
