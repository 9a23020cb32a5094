/*
 * Forwards analytics calls to the Firebase analytics service only when a non-empty Firebase
 * configuration exists for iOS or Android; otherwise every public method does nothing. The
 * decision is taken once in the constructor.
 */
using Plugin.Settings;
using CalnoTec.Core.Constants;
using CalnoTec.Core.Extensions;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    public class CoreAnalyticsService : IAnalyticsService
    {
        #region Settings

        private readonly IFirebaseAnalyticsService _firebaseAnalyticsService;
        private readonly bool _useFirebaseAnalytics;

        #endregion Settings

        public CoreAnalyticsService(IFirebaseAnalyticsService firebaseAnalyticsService, IESSConfigurationService essConfigurationService)
        {
            _firebaseAnalyticsService = firebaseAnalyticsService;
            // Either platform's configuration is enough: a null iOS configuration with a non-empty
            // Android one still enables forwarding; later configuration changes are not picked up.
            _useFirebaseAnalytics = (essConfigurationService.iOSFirebaseConfiguration != null && !essConfigurationService.iOSFirebaseConfiguration.IsEmpty) ||
                                    (essConfigurationService.AndroidFirebaseConfiguration != null && !essConfigurationService.AndroidFirebaseConfiguration.IsEmpty);
        }

        public void ClearUserId()
        {
            if (_useFirebaseAnalytics)
            {
                _firebaseAnalyticsService.ClearUserId();
            }
        }

        public void Register()
        {
            if (_useFirebaseAnalytics)
            {
                _firebaseAnalyticsService.Register();
            }
        }

        public void SetSessionParam(AnalyticsCustomDimensions paramIndex, string param)
        {
            if (_useFirebaseAnalytics)
            {
                // The enum member's name, not its numeric value, becomes the user property name.
                _firebaseAnalyticsService.SetUserProperty(paramIndex.ToString(), param);
            }
        }

        public void SetUserId(string userId)
        {
            if (_useFirebaseAnalytics)
            {
                _firebaseAnalyticsService.SetUserId(userId);
            }
        }

        public void TrackAction(string categoryName, string actionName)
        {
            // Delegates with a null value so both overloads share the same gating and formatting.
            TrackAction(categoryName, actionName, null);
        }

        public void TrackAction(string categoryName, string actionName, string value)
        {
            if (_useFirebaseAnalytics)
            {
                // The category is lowercased and then passed through ToSnakeCase to form the first
                // argument, so categoryName must not be null; the action name and value go through
                // unchanged.
                var formattedActionName = categoryName.ToLower().ToSnakeCase();
                _firebaseAnalyticsService.TrackAction(formattedActionName, actionName, value);
            }
        }

        public void TrackScreenView(string screenName)
        {
            if (_useFirebaseAnalytics)
            {
                _firebaseAnalyticsService.TrackScreenView(screenName);
            }
        }
    }
}
