/*
 * Holds configuration key names as static strings; CheckForAppLockout maps to the key
 * "AppCanBeLocked" rather than to its own name.
 */
namespace Consortium.App.Core
{
	public static class AppConfigNames
	{
		public static string HideEnvironments = "HideEnvironments";

		public static string VisibleDrawers = "VisibleDrawers";

		public static string KeepAliveFreqSecs = "KeepAliveFreqSecs";

		public static string CanResetPassword = "CanResetPassword";

		public static string CheckForAppLockout = "AppCanBeLocked";

		public static string CanEditEnvironments = "CanEditEnvironments";
	}
}
