/*
 * Drives the screen that records one punch (shift, break or meal start or end) against a single
 * clock. OnViewInit reads the clock, user, optional forced-range data and device location from the
 * navigation values. It works out which punch kinds are allowed, then calls UpdateLocaleInfo to
 * measure the distance to the clock and set InRange and RangeString. Each Create* action goes
 * through SubmitPunch, which checks InRange and asks for confirmation, and then SubmitPunchAsync,
 * which calls the punch service and handles failure, retry with override, or choosing a job. A
 * forced clock-in without a job goes through the job picker and OnViewDidReturn before it is
 * submitted again.
 */
using System;
using Consortium.App.Core;
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Common;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.Validators;
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Services;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.ESS.ViewModels
{
    public class CreatePunchViewModel : WFMViewModel
    {
        private readonly IAlertBox m_alertService;

        private readonly ISpinnerService m_spinnerService;

        private readonly IGeocoderService m_locationService;

        private readonly IPunchService m_clockManagerService;

        private readonly IESSConfigurationService m_configService;

        /// <summary>
        /// Turns the geocoder's metre distances into miles for the out-of-range text.
        /// </summary>
        private const double METERS_PER_MILE = 1609.344;

        /// <summary>
        /// Device position passed in at init. UpdateLocaleInfo treats null, meaning no fix, like
        /// GPS being disabled.
        /// </summary>
        private GeocoderResult m_location;

        /// <summary>
        /// Backing value for InRange as measured from distance. The public getter can still report
        /// true when AutoPunchData is set.
        /// </summary>
        private bool m_inRange;

        private string m_rangeString;

        private ClockSettings m_clock;

        private ClockUser m_user;

        private bool m_canPunchBreaks;

        private bool m_canPunchMeals;

        protected override string AnalyticsViewModelName
        {
            get
            {
                return "ESS: Create Punch";
            }
        }

        public bool InRange
        {
            get
            {
				// Any forced-range data makes the clock count as in range whatever the measured
				// distance, so SubmitPunch allows a punch even after UpdateLocaleInfo stored
				// false.
				return AutoPunchData != null || m_inRange;
            }

            set
            {
                m_inRange = value;
                RaisePropertyChanged(() => InRange);
            }
        }

		/// <summary>
		/// Set from the navigation values in OnViewInit. A non-zero JobID here makes confirmed
		/// punches go out with override against that job.
		/// </summary>
		public MyPunchesForceRangeWrapper AutoPunchData { get; set; }

        public string RangeString
        {
            get
            {
                return m_rangeString;
            }

            set
            {
                m_rangeString = value;
                RaisePropertyChanged(() => RangeString);
            }
        }

        public ClockSettings Clock
        {
            get
            {
                return m_clock;
            }

            set
            {
                m_clock = value;
                RaisePropertyChanged(() => Clock);
            }
        }

        public ClockUser User
        {
            get
            {
                return m_user;
            }

            set
            {
                m_user = value;
                RaisePropertyChanged(() => User);
            }
        }

        public bool CanPunchBreaks
        {
            get
            {
                return m_canPunchBreaks;
            }

            set
            {
                m_canPunchBreaks = value;
                RaisePropertyChanged(() => CanPunchBreaks);
            }
        }

        public bool CanPunchMeals
        {
            get
            {
                return m_canPunchMeals;
            }

            set
            {
                m_canPunchMeals = value;
                RaisePropertyChanged(() => CanPunchMeals);
            }
        }

        public CreatePunchViewModel(IGeocoderService locationService, IAlertBox alertService, ISpinnerService spinnerService, IConfigurationService configuration, IStringService stringService, IPunchService clockManagerService, IESSConfigurationService configService) : base(configuration, stringService)
        {
            m_alertService = alertService;
            m_spinnerService = spinnerService;
            m_locationService = locationService;
            m_clockManagerService = clockManagerService;
            m_configService = configService;
        }

        /// <summary>
        /// Every per-visit field is reset first, so a key missing from values cannot leave behind
        /// something from an earlier use of this instance.
        /// </summary>
        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);

            InRange = false;
            AutoPunchData = null;
            RangeString = string.Empty;
            m_location = null;

            if (values.HasValue("clock"))
            {
                Clock = values.GetObject<ClockSettings>("clock");
            }

            if (values.HasValue("user"))
            {
                User = values.GetObject<ClockUser>("user");
            }

			if (values.HasValue("autoPunchData"))
			{
				AutoPunchData = values.GetObject<MyPunchesForceRangeWrapper>("autoPunchData");
			}

            if (values.HasValue("location"))
            {
                m_location = values.GetObject<GeocoderResult>("location");
            }

            // A punch kind is offered only when the user's own rule flag and the general
            // configuration setting both allow it. A missing user or rule counts as not allowed.
            bool userAllowsBreakPunches = User != null && User.BreakRule != null && User.BreakRule.PunchFlag;

            bool userAllowsMealPunches = User != null && User.MealRule != null && User.MealRule.PunchFlag;

            bool generalSettingAllowsBreakPunches = m_configService.AllowPunchesForBreaks;

            bool generalSettingAllowsMealPunches = m_configService.AllowPunchesForMeals;

            CanPunchBreaks = userAllowsBreakPunches && generalSettingAllowsBreakPunches;

            CanPunchMeals = userAllowsMealPunches && generalSettingAllowsMealPunches;

            // Placeholder text until UpdateLocaleInfo replaces it. UpdateLocaleInfo reads
            // Clock.Details, so the clock must have been supplied by now.
            RangeString = Localiser.Get("punch_location_searching");

            UpdateLocaleInfo();
        }

        public void CreateShiftStart()
        {
            SubmitPunch(ClockFunction.CLOCK_IN);
        }

        public void CreateShiftEnd()
        {
            SubmitPunch(ClockFunction.CLOCK_OUT);
        }

        public void CreateBreakStart()
        {
            SubmitPunch(ClockFunction.BREAK_IN);
        }

        public void CreateBreakEnd()
        {
            SubmitPunch(ClockFunction.BREAK_OUT);
        }

        public void CreateMealStart()
        {
            SubmitPunch(ClockFunction.MEAL_IN);
        }

        public void CreateMealEnd()
        {
            SubmitPunch(ClockFunction.MEAL_OUT);
        }

        /// <summary>
        /// Confirms and submits when InRange holds, and otherwise tells the user why not. The
        /// dialog answer 1 is taken as yes, and any other answer drops the punch.
        /// </summary>
        private void SubmitPunch(ClockFunction function)
        {
            string clockFunctionName = function.GetCapitalisedFunctionString();

            if (InRange)
            {
                m_alertService.ShowYesNo(clockFunctionName, Localiser.Get("punch_submit_confirm"), i =>
                    {
                        if (i == 1)
                        {
							// With forced-range data and a job, the punch goes straight out as an
							// override for that job. A JobID of 0 counts as no job and takes the
							// normal, non-forced path.
							if (AutoPunchData != null && AutoPunchData.JobID != 0)
							{
								SubmitPunchAsync(function, forceOverride: true, jobId: AutoPunchData.JobID.ToString());
							}
							else
							{
								SubmitPunchAsync(function, forceOverride: false, jobId: null);
							}
                        }
                    });
            }
            else
            {
                // If in range becomes false due to the location services been turned off, alert the user.
                if (!m_locationService.Active)
                {
                    m_alertService.ShowOK(Localiser.Get("location_disabled_header"), Localiser.Get("location_disabled_body"));

                    return;
                }

                // A missing radius appears as 0 in the out-of-range message.
                double allowedDistance = Clock.Details.MobileRadius.GetValueOrDefault();

                m_alertService.ShowOK(Localiser.Get("punch_submit_outofrange_header"), string.Format(Localiser.Get("punch_submit_outofrange_body"), allowedDistance));
            }
        }

        /// <summary>
        /// Has two paths. A forced clock-in with no job cannot be sent yet, so it diverts to job
        /// selection, or to an alert if the user has no jobs. Everything else is sent to the punch
        /// service. The forced retry from the self-override prompt below comes back through here
        /// without a job, so for CLOCK_IN it also ends up in job selection.
        /// </summary>
        private async void SubmitPunchAsync(ClockFunction function, bool forceOverride = false, string jobId = null)
        {
            if (function == ClockFunction.CLOCK_IN && jobId == null && forceOverride)
            {
                // Jobs come from the service's current state, not from the User set at init.
                var jobs = m_clockManagerService.CurrentState.User.Jobs;

                if (jobs != null && jobs.Count > 0)
                {
                    ShowJobSelectionPopup();
                }
                else
                {
                    m_alertService.ShowOK(Localiser.Get("punch_failed_header"), Localiser.Get("punch_failed_missingjobs_body"));
                }
            }
            else
            {
                SpinnerToken spin = m_spinnerService.Show(Localiser.Get("punch_submitting"));

                // The request starts before the delay, so the two run together. A call taking 300
                // ms still keeps the spinner up for about 1 s, while one taking 1.5 s finishes
                // after about 1.5 s.
                var punchRequest = m_clockManagerService.Punch(Clock, function, jobId, forceOverride);

                // There seems to be a change in Xamarin.Forms where when a switch gets switched the calls here happen too fast creating horrible graphics.
                // This delay stops it happening.
                await System.Threading.Tasks.Task.Delay(1000);

                Result<ValidationResult> punchResult = await punchRequest;

                m_spinnerService.Dismiss(spin);

                // Outer Success means the call completed. The inner ValidationResult says whether
                // the punch itself was accepted.
                if (punchResult.Success)
                {
                    if (!punchResult.Object.Success)
                    {
                        // SelfOverride means the user may push the punch through. Answering yes
                        // resubmits with forceOverride but no job id.
                        if (punchResult.Object.SelfOverride)
                        {
                            m_alertService.ShowYesNo(Localiser.Get("punch_failed_header"), punchResult.Object.Message, option =>
                                {
                                    if (option == 1)
                                    {
                                        SubmitPunchAsync(function, forceOverride: true);
                                    }
                                });
                        }
                        else
                        {
                            m_alertService.ShowOK(Localiser.Get("punch_failed_header"), punchResult.Object.Message);
                        }
                    }
                    else
                    {
                        // refresh = true is the flag MyPunchesSelectClockViewModel.OnViewDidReturn
                        // checks, so that view closes as well.
                        Close(new { refresh = true });
                    }
                }
            }
        }

        /// <summary>
        /// Works out InRange and RangeString from the stored location and the clock's coordinates
        /// and radius, and warns when no usable location exists. A missing radius defaults to 0, so
        /// such a clock is in range only at distance 0.
        /// </summary>
        private void UpdateLocaleInfo()
        {
            double latitude = Clock.Details.Latitude.GetValueOrDefault();
            double longitude = Clock.Details.Longitude.GetValueOrDefault();
            double mobileAllowance = Clock.Details.MobileRadius.GetValueOrDefault();

            if (m_location == null || m_location.ResultCode == GeocoderResultReturnCode.GPS_IS_DISABLED)
            {
                RangeString = Localiser.Get("punch_location_disabled");
                InRange = false;

                // Resolved from the container here rather than injected, and used only to pick the
                // platform-specific wording.
                var mobileDevice = TinyIoC.TinyIoCContainer.Current.Resolve<IMobileDevice>();

                string locationDisabledMessage = mobileDevice.Platform == Platform.iOS
                    ? Localiser.Get("clock_manager_location_disabled_body_ios")
                    : Localiser.Get("clock_manager_location_disabled_body_droid");

                // A null location gets the platform-specific instructions, while a GPS-disabled
                // result gets a general warning.
                if (m_location == null)
                {
                    m_alertService.ShowOK(Localiser.Get("clock_manager_location_disabled_header"), locationDisabledMessage);
                }
                else if (m_location.ResultCode == GeocoderResultReturnCode.GPS_IS_DISABLED)
                {
                    m_alertService.ShowOK(Localiser.Get("general_warning_header"),
                        Localiser.Get("location_disabled_body"));
                }

                return;
            }

            // We will have got the latest location from the geocoder.
            double distanceInMeters = m_locationService.DistanceBetween(m_location.Coordinates, new Tuple<double, double>(latitude, longitude));

            // A clock without both coordinates can never be in range. MaxValue exceeds any radius
            // and also selects the location-disabled text below.
            if (!Clock.Details.Latitude.HasValue || !Clock.Details.Longitude.HasValue)
            {
                distanceInMeters = double.MaxValue;
            }

            // Compared in metres: a distance of 80 with MobileRadius 100 gives true, and 120 gives
            // false.
            InRange = distanceInMeters <= mobileAllowance;

            if (!m_locationService.Active || distanceInMeters == double.MaxValue)
            {
                RangeString = Localiser.Get("punch_location_disabled");
            }
            else
            {
                // This reads the public getter, so with AutoPunchData set the in-range text is
                // shown even when the measured distance was too far.
                if (InRange)
                {
                    RangeString = string.Format(Localiser.Get("punch_in_range"), Clock.Details.Location);
                }
                else
                {
                    double distanceInMiles = distanceInMeters / METERS_PER_MILE;

                    // 0.5 miles is about 805 m. So 1200 m gives about 0.75 and uses the miles
                    // text, while 500 m gives about 0.31 and uses the metres text.
                    if (distanceInMiles >= 0.5)
                    {
                        RangeString = string.Format(Localiser.Get("punch_outofrange_miles"), distanceInMeters / METERS_PER_MILE, Clock.Details.Location);
                    }
                    else
                    {
                        RangeString = string.Format(Localiser.Get("punch_outofrange_meters"), distanceInMeters, Clock.Details.Location);
                    }
                }
            }
        }

        /// <summary>
        /// More than one job opens the picker, whose choice comes back through OnViewDidReturn as
        /// selectedJob. Exactly one job is used straight away without asking. Zero jobs does
        /// nothing here, since SubmitPunchAsync calls this only when the list is non-empty.
        /// </summary>
        private void ShowJobSelectionPopup()
        {
            var currentUser = m_clockManagerService.CurrentState.User;

            if (currentUser.Jobs.Count > 1)
            {
                ShowViewModel<CreatePunchSelectJobViewModel>(new { jobs = currentUser.Jobs });
            }
            else if (currentUser.Jobs.Count == 1)
            {
                ForceClockInWithJob(currentUser.Jobs[0].JobId);
            }
        }

        public override void OnViewDidReturn(IConfiguration values)
        {
            base.OnViewDidReturn(values);

            // selectedJob is the key the job picker returns. Any other return leaves this view as
            // it was.
            if (values.HasValue("selectedJob"))
            {
                ForceClockInWithJob(values.GetString("selectedJob"));
            }
        }

        /// <summary>
        /// Always a forced clock-in with a job id, so SubmitPunchAsync takes the submit path rather
        /// than going back into job selection.
        /// </summary>
        private void ForceClockInWithJob(string jobID)
        {
            SubmitPunchAsync(ClockFunction.CLOCK_IN, forceOverride: true, jobId: jobID);
        }
    }
}
