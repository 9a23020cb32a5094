/*
 * Lists the clocks a user may punch at, nearest first, and opens CreatePunchViewModel for the
 * chosen one. OnViewInit wraps each ClockSettings passed in with its distance and a force-in-range
 * flag, sorts them, and closes with an error if there is no location or no clock. While the view
 * is open, position updates recompute every distance. A clock opens only when the punch service
 * and the local distance check both agree, and a refresh coming back from the punch screen closes
 * this view too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Services;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.ESS.ViewModels
{
    /// <summary>
    /// Pairs a clock's settings with values worked out for the current device position. Name
    /// requires Settings.Details to be non-null.
    /// </summary>
    public class ClockSettingsWrapper
    {
        public ClockSettings Settings
        {
            get;
            set;
        }

        public bool InRange
        {
            get;
            set;
        }

		/// <summary>
		/// Set on every clock when AutoPunchData was passed in, letting a clock pass the local
		/// distance check in OnClockSelected regardless of Distance.
		/// </summary>
		public bool ForceInRange
		{
			get;
			set;
		}

        /// <summary>
        /// Metres from the device. A clock with no Details gets double.MaxValue, which sorts it
        /// last.
        /// </summary>
        public double Distance
        {
            get;
            set;
        }

        public string Name
        {
            get
            {
                return Settings.Details.Location;
            }
        }
    }

    public class MyPunchesSelectClockViewModel : WFMViewModel
    {
        private const string c_userPunchHistory = "userPunchHistory";

        private const string c_location = "location";

        private const string c_clocks = "clocks";

        private readonly IGeocoderService m_locationManager;

        private readonly IAlertBox m_alertService;

        private readonly IPunchService m_clockManagerService;

        private readonly IToastService m_toastService;

        private GeocoderResult m_location;

        private List<ClockSettingsWrapper> m_clocks;

        private ClockUser m_user;

        protected override string AnalyticsViewModelName
        {
            get
            {
                return "ESS: My Punches (Select Clock)";
            }
        }

        public List<ClockSettingsWrapper> Clocks
        {
            get
            {
                return m_clocks;
            }

            set
            {
                m_clocks = value;
                RaisePropertyChanged(() => Clocks);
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

		/// <summary>
		/// Passed on unchanged to CreatePunchViewModel, where it also forces InRange.
		/// </summary>
		private MyPunchesForceRangeWrapper AutoPunchData { get; set; }

        public MyPunchesSelectClockViewModel(IGeocoderService locationManager, IAlertBox alertService, IConfigurationService configuration, IStringService stringService, IPunchService clockManagerService, IToastService toastService) : base(configuration, stringService)
        {
            m_locationManager = locationManager;
            m_alertService = alertService;
            m_clockManagerService = clockManagerService;
            m_toastService = toastService;
        }

        public override void OnViewInit(IConfiguration values)
        {
			base.OnViewInit(values);

			AutoPunchData = null;
			if (values.HasValue("autoPunchData"))
			{
				AutoPunchData = values.GetObject<MyPunchesForceRangeWrapper>("autoPunchData");
			}

			if (values.HasValue("user"))
			{
				User = values.GetObject<ClockUser>("user");
			}

            m_location = null;

            // Grab the location obj from values
            if (values.HasValue(c_location))
            {
                m_location = values.GetObject<GeocoderResult>(c_location);
            }

            // If we have a passed clocks arr
            if (values.HasValue(c_clocks) && m_location != null)
            {
                // Populate the settings arr with the distance and the force range flag
                Clocks = values.GetObject<List<ClockSettings>>(c_clocks).Select(x => new ClockSettingsWrapper
                    {
                        Settings = x,
						Distance = x.Details == null ? double.MaxValue : m_locationManager.DistanceBetween(m_location.Coordinates, new Tuple<double, double>(x.Details.Latitude.GetValueOrDefault(), x.Details.Longitude.GetValueOrDefault())),
						ForceInRange = AutoPunchData != null,
                    }).ToList();
            }

            // Sort by distance. Closest first.
			if (Clocks != null)
			{
				// Ascending order, so distances 900, 40 and MaxValue end up as 40, 900, MaxValue.
				Clocks.Sort((x, y) => x.Distance.CompareTo(y.Distance));
			}

			// No clocks are built without a location, so this also catches clocks passed in with
			// no location.
			if (m_location == null || Clocks == null || Clocks.Count == 0)
            {
                m_alertService.ShowOK(Localiser.Get("general_error_header"), Localiser.Get("general_error_body"));
                Close();
            }
        }

        /// <summary>
        /// The service check and the local check must both pass. If the service refuses, nothing is
        /// shown.
        /// </summary>
        private async Task OnClockSelected(ClockSettingsWrapper clock)
        {
            bool inRange = await m_clockManagerService.CanPunchWithClock(clock.Settings);
			// && binds tighter than ||, so this reads (Distance <= radius and a radius is set) or
			// ForceInRange. For example, 120 m against a 100 m radius fails unless forced, and a
			// clock without Details fails even when forced.
			bool settingsInRange = (clock != null && clock.Settings.Details != null && (clock.Distance <= clock.Settings.Details.MobileRadius.GetValueOrDefault() && clock.Settings.Details.MobileRadius.HasValue || clock.ForceInRange));

			if (inRange && settingsInRange)
			{
				// These keys are the ones CreatePunchViewModel.OnViewInit reads.
				ShowViewModel<CreatePunchViewModel>(new { clock = clock.Settings, autoPunchData = AutoPunchData, location = m_location, user = User });
			}
			else if (inRange && !settingsInRange)
			{
				m_toastService.Show(Localiser.Get("clocking_clocknotinrange_toast"));
			}
        }

        public override void OnViewDidReturn(IConfiguration values)
        {
            // CreatePunchViewModel closes with refresh = true after a successful punch, and this
            // passes the flag on to whatever opened this view.
            if (values.GetBoolean("refresh"))
            {
                Close(new { refresh = true });
            }
        }

        public override void OnViewOpened()
        {
            base.OnViewOpened();

            // Subscribed only while the view is open and removed in OnViewClosed, so the handler
            // stops running once the view closes.
            m_locationManager.OnPositionChanged += OnPositionChanged;
        }

        public override void OnViewClosed()
        {
            base.OnViewClosed();

            m_locationManager.OnPositionChanged -= OnPositionChanged;
        }

        /// <summary>
        /// Also updates the stored location, so a clock chosen later goes on with the newest
        /// coordinates. The list is not re-sorted here, so its order can drift from distance.
        /// </summary>
        private void OnPositionChanged(Tuple<double, double> position)
        {
            if (m_location != null)
            {
                m_location.Coordinates = position;
            }

            foreach (ClockSettingsWrapper clock in Clocks)
            {
                clock.Distance = m_locationManager.DistanceBetween(position, new Tuple<double, double>(clock.Settings.Details.Latitude.GetValueOrDefault(), clock.Settings.Details.Longitude.GetValueOrDefault()));
            }

            // The list instance stays the same, so the change is raised by hand to make bindings
            // re-read the new distances.
            RaisePropertyChanged(() => Clocks);
        }
    }
}
