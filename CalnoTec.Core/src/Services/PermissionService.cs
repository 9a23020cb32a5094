/*
 * Checks and requests runtime permissions through the Plugin.Permissions CrossPermissions
 * singleton and reports whether each one ends up granted. The static overload only checks, then
 * requests if needed, and needs no instance. The instance overload follows the same steps through
 * its own wrapper methods. It then adds a fallback: when the user refuses and no rationale should
 * be shown, it shows a localised alert that can open the app's settings page.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;
using CalnoTec.Core.Services.Abstract;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace CalnoTec.Core.Services
{
    public class PermissionService
        : IPermissionService
    {
        /// <summary>
        /// This alert callback result is the only one that makes PromptOpenAppSettings open
        /// settings; any other value just closes the alert.
        /// </summary>
        protected const int AlertResultPositive = 1;
        protected readonly ILogger m_logger;
        protected readonly IAlertBox m_alertService;
        protected readonly IStringService m_localiser;

        public PermissionService(ILogger logger, IAlertBox alertService, IStringService stringService)
        {
            m_logger = logger;
            m_alertService = alertService;
            m_localiser = stringService;
        }

        /// <summary>
        /// A request is made only when the status is not already Granted. If the returned
        /// dictionary lacks the permission, the earlier non-granted status is kept, so the result
        /// is false.
        /// </summary>
        public static async Task<bool> CheckAndRequestPermissionAsync(Permission permission)
        {
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);
            if (status != PermissionStatus.Granted)
            {
                var permissionStatus = await CrossPermissions.Current.RequestPermissionsAsync(new[] { permission });
                if (permissionStatus.ContainsKey(permission))
                {
                    status = permissionStatus[permission];
                }
            }

            return status == PermissionStatus.Granted;
        }

        public async Task<bool> CheckAndRequestPermissionAsync(Permission permission, string permissionPromptMessage)
        {
            var status = await CheckPermissionStatusAsync(permission);
            if (status == PermissionStatus.Granted)
                return true;
            Dictionary<Permission, PermissionStatus> permissionStatus;
            permissionStatus = await RequestPermissionsAsync(permission);
            bool showRationale;
            // If the reply lacks the permission, the method falls back to the earlier status,
            // which is known not to be Granted. It returns false and shows no settings prompt.
            if (!permissionStatus.ContainsKey(permission))
                return status == PermissionStatus.Granted;
            //update status to be the result of the last response by the user
            status = permissionStatus[permission];
            // This is asked only after the request returns, so it reflects the user's latest
            // response.
            showRationale = await ShouldShowRequestPermissionRationaleAsync(permission);
            //if permission is denied with no rationale this is the only indication we have that permission was denied by a "never ask again" means
            if (status != PermissionStatus.Granted && !showRationale)
                PromptOpenAppSettings(permissionPromptMessage);
            return status == PermissionStatus.Granted;
        }

        public async Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
        {
            var rationale = await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(permission);
            return rationale;
        }

        public async Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);
            return status;
        }

        /// <summary>
        /// Despite the plural name, this takes one permission, wraps it in a one-element array and
        /// passes the dictionary back as returned.
        /// </summary>
        public async Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(Permission permissions)
        {
            var status = await CrossPermissions.Current.RequestPermissionsAsync(new[] { permissions });
            return status;
        }

        public bool OpenAppSettings()
        {
            return CrossPermissions.Current.OpenAppSettings();
        }

        protected void PromptOpenAppSettings(string settingsPromptMessage)
        {
            // settingsPromptMessage goes into the localised message as the first format argument.
            // The boolean result of OpenAppSettings is discarded.
            m_alertService.Show(
                m_localiser.Get("app_permissions_disabled_title"),
                String.Format(m_localiser.Get("app_permissions_disabled_message"), settingsPromptMessage),
                m_localiser.Get("settings"),
                m_localiser.Get("cancel"),
                (result) =>
                {
                    if (result == AlertResultPositive)
                        OpenAppSettings();
                }
            );
        }

    }
}
