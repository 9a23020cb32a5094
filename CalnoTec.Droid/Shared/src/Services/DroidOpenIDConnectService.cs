/*
 * The Android side of OpenID Connect sign-in. It configures Xamarin.Auth custom tabs and the web
 * view user agent, and after each page load it turns on DOM storage in the focused WebView. The
 * current activity is found by Java reflection on Android's ActivityThread, by reading its
 * mActivities map and taking the first record whose paused flag is false. If no such activity is
 * found, the page-load step changes nothing.
 */
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;
using CalnoTec.Core;
using CalnoTec.Core.Services;
using CalnoTec.Core.Services.Abstract;
using Android.App;
using Android.Runtime;
using Android.Webkit;
using Xamarin.Auth;
using Java.Lang;
using Java.Lang.Reflect;

namespace CalnoTec.Droid.Shared.Services
{
	[ConsortiumService]
	public class DroidOpenIDConnectService : OpenIDConnectService
	{
		private IESSConfigurationService m_essConfig;

		public DroidOpenIDConnectService(IESSConfigurationService eSSConfiguration, ILogger logger, IMobileDevice device, IAnalyticsService analyticsService, ISettingsService settingsService, IStringService localiser)
			: base(eSSConfiguration, logger, device, analyticsService, settingsService, localiser)
		{
			m_essConfig = eSSConfiguration;
		}

		public override void SetupNativeWebView()
		{
			CustomTabsConfiguration.CustomTabsClosingMessage = null;
		}

		public override void SetupCustomUserAgent()
		{
			// With no configured suffix, the user agent is left as it is. Otherwise the suffix is
			// appended after a semicolon and a space, so an agent X with suffix Y becomes "X; Y".
			if (string.IsNullOrEmpty(m_essConfig.SSOCustomUserAgentSuffix)) return;

			WebViewConfiguration.Android.UserAgent = $"{WebViewConfiguration.Android.UserAgent}; {m_essConfig.SSOCustomUserAgentSuffix}";
		}

		public override void OnPageLoaded()
		{
			// The base handling runs first; DOM storage is then enabled only when the current
			// activity's focused view is a WebView.
			base.OnPageLoaded();

			var activity = GetCurrentActivity();
			if (activity != null 
				&& activity.CurrentFocus is WebView webView)
			{
				webView.Settings.DomStorageEnabled = true;
			}
		}

		// Hackery to get the current activity - there is no way that I can find to grab this off of the service without knowing what the last activity was.
		// https://stackoverflow.com/questions/46248099/xamarin-android-get-the-current-activity
		private static Activity GetCurrentActivity()
		{
			Activity result = null;
			List<Object> activities = null;

			// mActivities is a private field, so it must be made accessible before it can be read
			// from the ActivityThread instance.
			var activityClass = Class.ForName("android.app.ActivityThread");
			var activityThreadObj =
				activityClass.GetMethod("currentActivityThread", System.Array.Empty<Class>())
							 .Invoke(null, System.Array.Empty<Object>());
			var activitiesField = activityClass.GetDeclaredField("mActivities");
			activitiesField.Accessible = true;
			var activitiesObj = activitiesField.Get(activityThreadObj);

			// The map is matched against three wrapper types in turn; if none matches, activities
			// stays null and the method returns null.
			switch (activitiesObj)
			{
				case JavaDictionary dict:
					activities = new List<Object>(dict.Values.Cast<Object>().ToList());
					break;

				case Android.Util.ArrayMap arrayMap:
					activities = new List<Object>(arrayMap.Values().Cast<Object>().ToList());
					break;

				case Java.Util.IMap map:
					activities = new List<Object>(((Java.Util.IMap)activitiesField.Get(activityThreadObj)).Values().Cast<Object>().ToList());
					break;
			}

			if (activities == null || !activities.Any())
			{
				return null;
			}

			// Walks the records in map order and stops at the first one that is not paused, whose
			// activity field holds the Activity itself. If every record is paused, result stays
			// null.
			foreach (var activityObj in activities)
			{
				var clazz = activityObj.Class;
				var pausedField = clazz.GetDeclaredField("paused");
				pausedField.Accessible = true;

				if (pausedField.GetBoolean(activityObj))
				{
					continue;
				}

				var activityField = clazz.GetDeclaredField("activity");
				activityField.Accessible = true;

				result = activityField.Get(activityObj) as Activity;
				break;
			}

			return result;
		}


	}
}
