/*
 * Tracks the device's location through the shared geolocator plugin and converts between
 * coordinates and place names with the Android Geocoder. Listening starts on sign-in when
 * configuration asks for it and stops on sign-out. Position updates are stored in
 * m_currentPosition and forwarded as latitude/longitude tuples through OnPositionChanged. Location
 * errors raise either a retry prompt or a prompt to open app settings. Coordinates are passed
 * everywhere as Tuple<double, double> with Item1 as latitude and Item2 as longitude.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Locations;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;
using Consortium.Client.Droid;
using PELDAVIK.WFM.API.Employee;
using Geolocator.Plugin;
using Geolocator.Plugin.Abstractions;
using Plugin.Permissions.Abstractions;
using CalnoTec.Core.Services;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Droid.Shared
{
    [ConsortiumService]
    public class GeocoderService : Java.Lang.Object, IGeocoderService
    {
        /// <summary>
        /// Assigned to the plugin's DesiredAccuracy in the constructor, so position fixes aim for
        /// about 50 metres.
        /// </summary>
        public const int ACCURACY_THRESHOLD_METERS = 50;

        /// <summary>
        /// Alert callbacks compare their result with this value; only the positive choice triggers
        /// a retry or opens settings.
        /// </summary>
        public const int AlertResultPositive = 1;

        readonly ILogger m_logger;
        readonly IESSConfigurationService m_configurationService;
        readonly ISessionEventService m_sessionService;

        readonly IAlertBox m_alertService;
        readonly IStringService m_localiser;
        readonly IPermissionService m_permissionService;
        readonly ILoginMessagePopupService m_loginMessagePopupService;

        /// <summary>
        /// Reads CrossGeolocator.Current on every access, so listening state and events live in
        /// that shared instance rather than in this class.
        /// </summary>
        IGeolocator LocationManager { get { return CrossGeolocator.Current; } }

        /// <summary>
        /// Last known position, written both by LookupCurrentLocation and by the PositionChanged
        /// handler, so it holds whichever wrote most recently.
        /// </summary>
        Position m_currentPosition;

        public bool Active
        {
            get { return LocationManager.IsGeolocationAvailable && LocationManager.IsGeolocationEnabled; }
        }

        /// <summary>
        /// Invoked with (latitude, longitude) on each plugin position update; may be null, in which
        /// case updates are only stored.
        /// </summary>
        public Action<Tuple<double, double>> OnPositionChanged { get; set; }

        public GeocoderService(ILogger logger, IESSConfigurationService configurationService, ISessionEventService sessionService, IAlertBox alertService, IStringService localiser, IPermissionService permissionService, ILoginMessagePopupService loginMessagePopupService)
        {
            m_logger = logger;
            m_configurationService = configurationService;
            m_sessionService = sessionService;
            m_alertService = alertService;
            m_localiser = localiser;
            m_permissionService = permissionService;
            m_loginMessagePopupService = loginMessagePopupService;

            // Events are wired before the OnSignIn call below, so a listener started there already
            // reports positions and errors to this instance.
            LocationManager.DesiredAccuracy = ACCURACY_THRESHOLD_METERS;
            LocationManager.PositionError += LocationManager_PositionError;
            LocationManager.PositionChanged += LocationManager_PositionChanged;

            m_sessionService.OnSignOut += OnSignOut;
            m_sessionService.OnSignIn += OnSignIn;

            // Runs the sign-in logic once at construction, so listening can start for a session
            // that is already active. The call is async void and the constructor does not wait for
            // it.
            OnSignIn(null, EventArgs.Empty);
        }

        /// <summary>
        /// Event handlers are async void to match the event signatures; callers do not wait for
        /// listening to stop or start.
        /// </summary>
        async void OnSignOut(object sender, string message)
        {
            await StopListeningAsync();
        }

        async void OnSignIn(object sender, EventArgs args)
        {
            if (m_configurationService.StartGPSOnLogon)
            {
                await StartListeningAsync();
            }
        }

        /// <summary>
        /// Checks run in a fixed order: a disabled location service shows the settings alert
        /// without asking for permission. Only a granted permission leads on to starting the
        /// plugin.
        /// </summary>
        public async Task StartListeningAsync()
        {
            if (!LocationManager.IsGeolocationEnabled)
            {
                string errorHeader = m_localiser.Get("gps_error_header_unauthorised");
                string errorBody = m_localiser.Get("gps_error_body_unauthorised");
                AlertUnauthorized(errorHeader, errorBody);
                return;
            }

            bool permissionGranted = await m_permissionService.CheckAndRequestPermissionAsync(Permission.Location, m_localiser.Get("app_permissions_disabled_locations_service"));
            if (permissionGranted)
            {
                if (!LocationManager.IsListening)
                {
                    // Guarded by IsListening, so a repeated sign-in or a retry from the error
                    // dialog does not start the listener twice.
                    LocationManager.StartListening(1000, 0, false);
                }
            }
        }

        /// <summary>
        /// Completes synchronously and returns an already finished task to fit the async interface.
        /// </summary>
        public Task StopListeningAsync()
        {
            if (LocationManager.IsListening)
            {
                LocationManager.StopListening();
            }

            return Task.FromResult(true);
        }

        /// <summary>
        /// Returns Emulator with (0, 0) when the build looks like an emulator. Otherwise it waits
        /// for one fix with 10000 as the timeout and reverse-geocodes it. A null position or any
        /// exception gives ErrorBackend; exceptions are also logged and reported.
        /// </summary>
        public async Task<GeocoderResult> LookupCurrentLocation()
        {
            if (RunningOnPhysicalDevice())
            {
                try
                {
                    m_currentPosition = await LocationManager.GetPositionAsync(10000);

                    if (m_currentPosition != null)
                        return await LookupLocationByCoordinates(new Tuple<double, double>(m_currentPosition.Latitude, m_currentPosition.Longitude));

                    return new GeocoderResult { ResultCode = GeocoderResultReturnCode.ErrorBackend };
                }
                catch (Exception ex)
                {
                    m_logger.Error(ex.ToString());
                    AppCenterService.ExceptionHandled(ex);
                    return new GeocoderResult { ResultCode = GeocoderResultReturnCode.ErrorBackend };
                }
            }
            else
            {
                return new GeocoderResult { ResultCode = GeocoderResultReturnCode.Emulator, Coordinates = new Tuple<double, double>(0, 0) };
            }
        }

        /// <summary>
        /// Asks for at most one address. A geocoder exception is reported and treated as no result,
        /// so the caller still receives the coordinates with an empty Location. For Locality "Oslo"
        /// and CountryCode "NO" the Location is "Oslo, NO". ResultCode is left at its default.
        /// </summary>
        public async Task<GeocoderResult> LookupLocationByCoordinates(Tuple<double, double> coordinates)
        {
            Geocoder geo = new Geocoder(Application.Context);
            System.Collections.Generic.IList<Address> addresses = null;
            try
            {
                addresses = await geo.GetFromLocationAsync(coordinates.Item1, coordinates.Item2, 1);
            }
            catch (Exception ex)
            {
                AppCenterService.ExceptionHandled(ex);
            }

            GeocoderResult result = new GeocoderResult();
            result.Coordinates = coordinates;
            if (addresses != null && addresses.Count > 0)
                result.Location = addresses[0].Locality + ", " + addresses[0].CountryCode;
            else
                result.Location = string.Empty;

            return result;
        }

        /// <summary>
        /// Forward lookup of at most one match. With no match or a geocoder exception, the
        /// coordinates fall back to (0, 0). Location always echoes the input string, whether or not
        /// a match was found.
        /// </summary>
        public async Task<GeocoderResult> LookupLocationByName(string location)
        {
            Geocoder geo = new Geocoder(Application.Context);
            System.Collections.Generic.IList<Address> addresses = null;
            try
            {
                addresses = await geo.GetFromLocationNameAsync(location, 1);
            }
            catch (Exception ex)
            {
                AppCenterService.ExceptionHandled(ex);
            }

            GeocoderResult result = new GeocoderResult();
            if (addresses != null && addresses.Count > 0)
                result.Coordinates = new Tuple<double, double>(addresses[0].Latitude, addresses[0].Longitude);
            else
                result.Coordinates = new Tuple<double, double>(0, 0);

            result.Location = location;
            return result;
        }

        /// <summary>
        /// Returns the distance in metres from Android's Location.DistanceTo. A null input gives
        /// double.MaxValue, so a "within range" comparison fails. The "gps" provider name only
        /// labels the temporary Location objects.
        /// </summary>
        public double DistanceBetween(Tuple<double, double> from, Tuple<double, double> to)
        {
            if (from == null || to == null)
                return double.MaxValue;

            Android.Locations.Location locationA = new Android.Locations.Location("gps") { Latitude = from.Item1, Longitude = from.Item2 };
            Android.Locations.Location locationB = new Android.Locations.Location("gps") { Latitude = to.Item1, Longitude = to.Item2 };
            return locationA.DistanceTo(locationB);
        }

        /// <summary>
        /// Stores the new position before notifying, so m_currentPosition already matches what
        /// subscribers receive.
        /// </summary>
        void LocationManager_PositionChanged(object sender, Geolocator.Plugin.Abstractions.PositionEventArgs e)
        {
            m_currentPosition = e.Position;

            if (OnPositionChanged != null)
                OnPositionChanged(new Tuple<double, double>(m_currentPosition.Latitude, m_currentPosition.Longitude));
        }

        /// <summary>
        /// Unauthorized errors lead to the settings prompt; every other error shows a yes/no dialog
        /// whose positive answer calls StartListeningAsync again.
        /// </summary>
        void LocationManager_PositionError(object sender, Geolocator.Plugin.Abstractions.PositionErrorEventArgs e)
        {
            string errorHeader = string.Empty;
            string errorBody = string.Empty;
            bool showRetryDialog = true;

            switch (e.Error)
            {
                case GeolocationError.Unauthorized:
                    errorHeader = m_localiser.Get("gps_error_header_unauthorised");
                    errorBody = m_localiser.Get("gps_error_body_unauthorised");
                    showRetryDialog = false;
                    break;
                default:
                    errorHeader = m_localiser.Get("gps_error_header_failed");
                    errorBody = m_localiser.Get("gps_error_body_failed");
                    break;
            }

            if (showRetryDialog)
            {
                m_alertService.ShowYesNo(errorHeader, errorBody, async result =>
                {
                    if (result == AlertResultPositive)
                    {
                        await StartListeningAsync();
                    }
                });
            }
            else if (e.Error == GeolocationError.Unauthorized)
            {
                AlertUnauthorized(errorHeader, errorBody);
            }
            else
            {
                m_alertService.ShowOK(errorHeader, errorBody, null);
            }
        }

        /// <summary>
        /// Treats a build fingerprint containing "vbox" or "generic" as an emulator. A null
        /// fingerprint counts as a physical device.
        /// </summary>
        bool RunningOnPhysicalDevice()
        {
            if (Android.OS.Build.Fingerprint != null)
            {
                if (Android.OS.Build.Fingerprint.Contains("vbox")
                    || Android.OS.Build.Fingerprint.Contains("generic"))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            return true;
        }

        /// <summary>
        /// Holds back the post-login popup while this alert is open, unless that popup is already
        /// showing. The callback re-enables the popup on either button, closes all alerts and then
        /// shows the post-login popup. Settings are opened only for the positive button.
        /// </summary>
        void AlertUnauthorized(string errorHeader, string errorBody)
        {
            if (!m_loginMessagePopupService.IsShown)
            {
                m_loginMessagePopupService.CanBeShown = false;
            }

            m_alertService.Show(errorHeader, errorBody, m_localiser.Get("settings"), m_localiser.Get("cancel"), async result =>
            {
                if (result == AlertResultPositive)
                {
                    m_permissionService.OpenAppSettings();
                }

                m_loginMessagePopupService.CanBeShown = true;
                m_alertService.DismissAll(0);
                await m_loginMessagePopupService.ShowPostLoginPopup();
            });
        }
    }
}
