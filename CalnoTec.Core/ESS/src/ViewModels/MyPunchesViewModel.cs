/*
 * Runs one day's punch screen. When the schedule events change, it loads the employee's punch
 * history and clock-manager state side by side, then merges that day's shifts, timecard punches
 * and history into shift events, a history list and a status. A manual refresh sets
 * IgnoreCacheLifespan so the next loads skip the cache. Creating a punch checks permission,
 * network, clock state and location in that order. It then shows an error, opens clock selection
 * or opens punch creation directly. AutoPunchData comes from today's shifts in ignore-location
 * jobs and lets a punch go ahead without being in range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CalnoTec.Core.Services;
using Consortium.Client.Core;
using CalnoTec.Core.ESS.ClockManager.API;
using Plugin.Permissions.Abstractions;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.Services.Abstract;
using CalnoTec.Core.Common;
using Consortium.App.Core;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Models.TimeAndAttendance;
using PELDAVIK.WFM.API.Common;
using TinyIoC;

namespace CalnoTec.Core.ESS.ViewModels {
	public class MyPunchesViewModel : ScheduleDayViewModel {
		public static readonly string LandingPageName = "MyPunches";

		private readonly IGeocoderService m_locationService;
		private readonly PunchScheduleService m_punchScheduleService;
		private readonly ClockConfigService m_clockConfigService;
		private readonly IPunchService m_clockManagerService;
		private readonly PELDAVIKSessionService m_peldavikSession;
		private readonly IPermissionService m_permissionService;

		/// <summary>
		/// Starts true. OnRefresh holds it false for a configured delay, so manual refreshes cannot
		/// follow each other faster than that.
		/// </summary>
		private bool m_canRefresh = true;

		public bool CanRefresh {
			get { return m_canRefresh; }
			set {
				m_canRefresh = value;
				RaisePropertyChanged<bool>(() => CanRefresh);
			}
		}

		protected override string AnalyticsViewModelName => "ESS: My Punches";

		/// <summary>
		/// Set by OnRefresh and by the retry in CreatePunch, and read by both loads. Both service
		/// calls read it before their first await, so one OnEventsChanged pass sees the same value
		/// in each. Only LoadClockManagerState sets it back to false.
		/// </summary>
		bool IgnoreCacheLifespan { get; set; }

		/// <summary>
		/// Raw punches for CurrentDate. The history callback turns any failed or empty result into
		/// an empty list.
		/// </summary>
		List<Punch> UserPunchHistory { get; set; }

		List<PunchEdit> m_punchHistory;
		public List<PunchEdit> PunchHistory {
			get { return m_punchHistory; }
			set {
				m_punchHistory = value;
				RaisePropertyChanged(() => PunchHistory);
			}
		}

		/// <summary>
		/// Either all of PunchHistory or only its unedited entries, depending on
		/// MobileClockingMergeEditedPunchedIntoHistory.
		/// </summary>
		List<PunchEdit> m_filteredPunchHistory;
		public List<PunchEdit> FilteredPunchHistory {
			get { return m_filteredPunchHistory; }
			set {
				m_filteredPunchHistory = value;
				RaisePropertyChanged(() => FilteredPunchHistory);
			}
		}
		List<ScheduleEvent> m_shiftEvents;
		public List<ScheduleEvent> ShiftEvents {
			get { return m_shiftEvents; }
			set {
				m_shiftEvents = value;
				RaisePropertyChanged(() => ShiftEvents);
			}
		}

		ClockingStatus m_currentStatus;
		public ClockingStatus CurrentStatus {
			get { return m_currentStatus; }
			set {
				m_currentStatus = value;
				RaisePropertyChanged(() => CurrentStatus);
				RaisePropertyChanged(() => CurrentStatusTitle);
				// CurrentStatusTitle depends on IsToday, so both are announced again at the end of
				// every RebuildAll, where the status is set.
				RaisePropertyChanged(() => IsToday);
			}
		}

		public string CurrentStatusTitle {
			get {
				return IsToday ? Localiser.Get (StringKeys.clocking_currentstatus) : Localiser.Get(StringKeys.clocking_status);
			}
		}

		private bool m_punchesBeingFetched;
		public bool PunchesBeingFetched {
			get { return m_punchesBeingFetched; }
			set {
				m_punchesBeingFetched = value;
				RaisePropertyChanged(() => PunchesBeingFetched);
			}
		}

		/// <summary>
		/// Recomputed on each OnEventsChanged that is not a loading pass. When it is non-null,
		/// available clocks are filtered by its SiteID and a single clock is used without a range
		/// check.
		/// </summary>
		public MyPunchesForceRangeWrapper AutoPunchData { get; set; }

		public bool AutoSelectFirstClock {
			get {
				return AutoPunchData != null;
			}
		}

		/// <summary>
		/// Null until the first load finishes. CreatePunch treats null or invalid as a reason to
		/// reload once.
		/// </summary>
		public ClockManagerState CurrentClockState { get; set; }

		public MyPunchesViewModel (
			IEmployeeScheduleService scheduleService,
			ResultHandler resultHandler,
			IConfigurationService configService,
			IESSConfigurationService essConfigurationService,
			IAlertBox alertService,
			ISpinnerService spinnerService,
			ISwapShiftService swapService,
			ESSModuleSettingsService moduleSettings,
			IGeocoderService locationService,
			IStringService stringService,
			PunchScheduleService punchScheduleService,
			ClockConfigService clockConfigService,
			IPunchService clockManagerService,
			PELDAVIKSessionService peldavikSessionService,
			IPermissionService permissionService,
			IMobileDevice mobileDevice,
			ITimeFormatService timeFormatService
		) : base(
			scheduleService,
			resultHandler,
			configService,
			essConfigurationService,
			alertService,
			spinnerService,
			swapService,
			moduleSettings,
			stringService,
			timeFormatService)
		{
			m_locationService = locationService;
			m_punchScheduleService = punchScheduleService;
			m_clockConfigService = clockConfigService;
			m_clockManagerService = clockManagerService;
			m_peldavikSession = peldavikSessionService;
			m_permissionService = permissionService;
		}

		#region Base Class Overrides

		public override async void OnEventsChanged () {
			base.OnEventsChanged ();
			// Set before the loading check, so CreatePunch stays blocked until a later non-loading
			// pass clears it.
			PunchesBeingFetched = true;

			if (Loading || BackgroundLoading) {
				RebuildAll ();
				return;
			}

			// Both loads start before any await, so they run at the same time. The 500 ms delay
			// keeps PunchesBeingFetched true for at least that long.
			var historyLoad = LoadPunchHistory ();
			var clockStateLoad = LoadClockManagerState ();
			// Runs synchronously from Events, so AutoPunchData is ready before either load
			// completes.
			CheckForceAllClocksInRange ();
			await Task.Delay (500);
			await clockStateLoad;
			await historyLoad;
			PunchesBeingFetched = false;
		}

		#endregion

		#region Mvvm Binds

		public async void OnRefresh() {
			if (!CanRefresh) return;
			// Location listening starts before the throttle flag is set. A second tap during that
			// await can pass the CanRefresh check.
			await m_locationService.StartListeningAsync ();
			CanRefresh = false;
			IgnoreCacheLifespan = true;
			OnViewReload ();
			await Task.Delay (m_essConfigurationService.MobileClockManualRefreshDelayMiliseconds);
			CanRefresh = true;
		}

		#endregion

		#region Base Class Virtuals

		public override void OnRetrievedData() {
			base.OnRetrievedData();
			RebuildAll();
		}

		/// <summary>
		/// Reloads only when the screen being left passed a true "refresh" value.
		/// </summary>
		public override void OnViewDidReturn(IConfiguration values) {
			base.OnViewDidReturn(values);
			if (values.GetBoolean("refresh")) {
				OnViewReload();
			}
		}

		#endregion

		async Task LoadClockManagerState() {
			var result = m_clockManagerService.GetCurrentState (IgnoreCacheLifespan);
			CurrentClockState = await result;
			IgnoreCacheLifespan = false;
		}

		async Task LoadPunchHistory () {
			// The rebuild happens in OnPunchHistoryLoaded, which receives the data. Awaiting here
			// only marks when the load is finished for OnEventsChanged.
			var result = m_clockManagerService.GetPunchHistoryCallback (CurrentDate.Date, OnPunchHistoryLoaded, IgnoreCacheLifespan);
			await result;
		}

		void OnPunchHistoryLoaded (Result<List<Punch>> result) {
			// A null result, a failed result and a null object all become an empty list.
			UserPunchHistory = result != null && result.Success && result.Object != null ? result.Object : new List<Punch> ();
			RebuildAll ();
		}

		void RebuildAll () {
			// Index picks the day within Days. If it is out of range, the earlier ShiftEvents are
			// reused for the history and status below.
			if (Days != null && Days.Length > Index) {
				List<ScheduleEvent> events = Days [Index].Events.Where (x => x.IsShift).ToList ();
				if (Index > 0) {
					// Adds the previous day's shifts that end on CurrentDate. For example, a 22:00
					// to 06:00 shift that began the day before is included.
					events.AddRange (Days [Index - 1].Events.Where (x => x.IsShift && x.End.HasValue && x.End.Value.Date == CurrentDate).ToList ());
				}
				// Uses Start.Value, so every shift event must have a start time.
				events.Sort ((x, y) => x.Start.Value.CompareTo (y.Start.Value));
				var punches = new List<EmployeeTimecardPunch> ();
				if (Days [Index].TimeCardData != null && Days [Index].TimeCardData.Punches != null) {
					punches.AddRange (Days [Index].TimeCardData.Punches);
				}
				ShiftEvents = m_punchScheduleService.BuildShiftAndPunchDataIntoScheduleEvents (CurrentDate, events, punches, UserPunchHistory);
			}
			PunchHistory = m_punchScheduleService.BuildPunchHistory (CurrentDate, UserPunchHistory, ShiftEvents);
			if (m_essConfigurationService.MobileClockingMergeEditedPunchedIntoHistory) {
				FilteredPunchHistory = PunchHistory;
			} else {
				FilteredPunchHistory = PunchHistory.Where (x => !x.IsEdited).ToList ();
			}
			CurrentStatus = m_punchScheduleService.GetStatus (CurrentDate, ShiftEvents, PunchHistory);
		}

		#region Punch Creation

		void OnCreateClocking() {
			CreatePunch(true);
		}

		/// <summary>
		/// firstAttempt allows exactly one retry after forcing a fresh clock-state load. A second
		/// invalid state shows the error body instead.
		/// </summary>
		async void CreatePunch(bool firstAttempt = true) {
			if (PunchesBeingFetched) {
				return;
			}

			// Check for (and request) location permissions.
			var hasPermission = await m_permissionService.CheckAndRequestPermissionAsync(Permission.Location, Localiser.Get("app_permissions_disabled_locations_service"));
			if (!hasPermission) {
				return;
			}

			var spinner = m_spinnerService.Show(Localiser.Get(StringKeys.clock_manager_location_spinner));
			await Task.Delay (500); // We do this because some devices are slow to get location data and this spinner can cause a beautiful stutter in transition if we do not delay.
			var resolver = TinyIoCContainer.Current.Resolve<IMobileDevice>();
			if (resolver.NetworkStatus == NetworkStatus.NotReachable) {
				m_spinnerService.Dismiss(spinner);
				m_alertService.ShowOK(Localiser.Get(StringKeys.clock_manager_error), Localiser.Get(StringKeys.clock_manager_noconnection));
				return;
			}
			// A null or invalid state is handled before the location is looked up.
			if(CurrentClockState == null || !CurrentClockState.IsValid) {
				if(firstAttempt) {
					m_spinnerService.Update(Localiser.Get(StringKeys.clock_manager_connnecting_spinner), spinner);
					IgnoreCacheLifespan = true;
					await LoadClockManagerState ();
					m_spinnerService.Dismiss(spinner);
					// The retry is not awaited. It runs every check again, including permission,
					// network and the 500 ms delay.
					CreatePunch(false);
				} else {
					m_spinnerService.Dismiss(spinner);
					m_alertService.ShowOK(Localiser.Get(StringKeys.clock_manager_error), ClockManagerState.ErrorBody(CurrentClockState));
				}
				return;
			}
			// The text that tells the user how to enable location differs between iOS and other
			// platforms.
			var disabledBody = resolver.Platform == Platform.iOS ? Localiser.Get(StringKeys.clock_manager_location_disabled_body_ios) : Localiser.Get(StringKeys.clock_manager_location_disabled_body_droid);
			var disabledHeader = Localiser.Get(StringKeys.clock_manager_location_disabled_header);
			if (!m_locationService.Active) {
				m_spinnerService.Dismiss (spinner);
				m_alertService.ShowOK (disabledHeader, disabledBody);
				return;
			}
			var locationLookup = m_locationService.LookupCurrentLocation ();
			await Task.Delay (500); // We do this because some devices are slow to get location data and this spinner can cause a beautiful stutter in transition if we do not delay.
			var result = await locationLookup;
			// Stops if there is no result, if location became inactive during the lookup, or if
			// permission was refused. An inactive service with a valid result only dismisses the
			// spinner, with no alert.
			if (result == null || !m_locationService.Active || result.ResultCode == GeocoderResultReturnCode.NoPermissions) {
				if (result == null) {
					m_alertService.ShowOK (Localiser.Get(StringKeys.clock_manager_location_disabled_header), disabledBody);
				} else if(result.ResultCode == GeocoderResultReturnCode.NoPermissions) {
					m_alertService.ShowOK (Localiser.Get(StringKeys.general_warning_header), Localiser.Get(StringKeys.error_accessing_location_message));
				}
				m_spinnerService.Dismiss (spinner);
				return;
			}
			m_spinnerService.Dismiss(spinner);
			var assignedSite = AutoPunchData?.SiteID;
			// The count decides the branch: zero shows an error, more than one opens selection,
			// and exactly one may go straight to punch creation.
			var availableClocks = CurrentClockState.AvailableClocks(assignedSite, AutoSelectFirstClock);
			if (availableClocks.Count == 0) {
				m_alertService.ShowOK(Localiser.Get(StringKeys.clock_manager_error),  ClockManagerState.ErrorBody(CurrentClockState, ForceClockErrorMessage.NoClocks));
			} else if (availableClocks.Count > 1) {
				// locationLookup has already been awaited, so reading Result here does not block.
				ShowViewModel<MyPunchesSelectClockViewModel>(new {clocks = availableClocks, location = locationLookup.Result, punchHistory = UserPunchHistory, forceRange = AutoPunchData, user = CurrentClockState.User});
			} else {
				var clock = availableClocks[0];
				// A clock is used directly when the device is within MobileRadius of the clock.
				// For example, with a radius of 100 and a distance of 80, it qualifies. A null
				// radius never qualifies, missing coordinates count as 0, and AutoPunchData skips
				// the distance test.
				var autoClock = (m_locationService.DistanceBetween(locationLookup.Result.Coordinates, new Tuple<double, double> (clock.Details.Latitude ?? 0, clock.Details.Longitude ?? 0)) <= (clock.Details.MobileRadius ?? 0) && clock.Details.MobileRadius != null) || AutoPunchData != null;
				if (autoClock) {
					// If the service refuses, nothing is shown; the spinner has already been
					// dismissed.
					var canPunchState = await m_clockManagerService.CanPunchWithClock (clock);
					if (canPunchState) {
						ShowViewModel<CreatePunchViewModel>(new {clock = clock, location = locationLookup.Result, forceRange = AutoPunchData, user = CurrentClockState.User});
					}
				} else {
					ShowViewModel<MyPunchesSelectClockViewModel>(new {clocks = availableClocks, location = locationLookup.Result, punchHistory = UserPunchHistory, forceRange = AutoPunchData, user = CurrentClockState.User});
				}
			}
		}

		#endregion

		#region Force Clock Checks For Single Clocks

		/// <summary>
		/// Looks at shifts that start or end on the device's current date, not on CurrentDate. The
		/// first one whose role is in IgnoreLocationJobs sets AutoPunchData, with a missing SiteID
		/// becoming an empty string. In every other case, including missing config or events,
		/// AutoPunchData is cleared.
		/// </summary>
		void CheckForceAllClocksInRange () {
			if (m_clockConfigService.ClockConfig != null && m_clockConfigService.ClockConfig.IgnoreLocationJobs != null && Events != null) {
				var shifts = Events.Where (x => x.IsShift && (x.Start.GetValueOrDefault ().Date == DateTime.Now.Date || x.End.GetValueOrDefault ().Date == DateTime.Now.Date)).ToList ();
				 var ignoreJobs = m_clockConfigService.ClockConfig.IgnoreLocationJobs;
				foreach(var shift in shifts) {
					if (ignoreJobs.Contains (shift.ShiftRole)) {
						AutoPunchData = new MyPunchesForceRangeWrapper () { SiteID = shift.SiteID == null ? string.Empty : shift.SiteID.Value.ToString(), JobID = shift.ShiftJobID};
						return;
					}
				}
			}
			AutoPunchData = null;
		}

		#endregion
	}
}
