/*
 * Starts App Center with crash reporting and update distribution, each switched on by its own
 * configuration flag, using per-platform app secrets from configuration; a static helper sends
 * handled exceptions to Crashes.
 */
using System;
using Consortium.Client.Core.Utility;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter.Distribute;
using CalnoTec.Core.Services.Abstract;
using System.Collections.Generic;
using System.Linq;

namespace CalnoTec.Core.Services
{
    [Consortium.Client.Core.ConsortiumService]
    public class AppCenterService : IAppCenterService
    {
        /// <summary>
        /// Format "N" requires exactly 32 hex digits with no hyphens or braces, so configured
        /// secrets must be in that form to parse.
        /// </summary>
        public const string FormatSpecifierNone = "N";
        private readonly ILogger m_logger;
        private readonly IESSConfigurationService m_configService;

        public AppCenterService(ILogger logger, IESSConfigurationService configService)
        {
            m_logger = logger;
            m_configService = configService;
        }

        public void StartAppCenter()
        {
            var droidAppKey = m_configService.DroidAppCenterId;

            // A non-blank iOS override secret takes precedence over the regular iOS secret.
            var iOSAppKey = string.IsNullOrWhiteSpace(m_configService.iOSAppCenterUpdatesOverrideId) ?
                m_configService.iOSAppCenterId :
                m_configService.iOSAppCenterUpdatesOverrideId;

            var iOSAppId = new Guid();
            var droidAppId = new Guid();

            // Both secrets must parse; the && skips the Android parse when the iOS one fails, and
            // either failure leads to the warning below.
            bool parseSuccessful = Guid.TryParseExact(iOSAppKey, FormatSpecifierNone, out iOSAppId)
                && Guid.TryParseExact(droidAppKey, FormatSpecifierNone, out droidAppId);

            if (parseSuccessful)
            {
                var servicesToRegisterFeedItTo = new List<Type>();
                if (m_configService.UseHockeyAppCrashReporting)
                {
                    servicesToRegisterFeedItTo.Add(typeof(Crashes));
                }
                if (m_configService.CanCheckForUpdates)
                {
                    servicesToRegisterFeedItTo.Add(typeof(Distribute));
                }

                // With both flags off the SDK is not started and nothing is logged.
                if (!servicesToRegisterFeedItTo.Any())
                {
                    return;
                }

                // Guid.ToString() gives the hyphenated form, so the combined secret reads
                // ios=<guid>;android=<guid> whatever the 32-digit input looked like.
                AppCenter.Start($"ios={iOSAppId.ToString()}" + $";android={droidAppId.ToString()}",
                    servicesToRegisterFeedItTo.ToArray());
            }
            else
            {
                m_logger.Warn($"AppCenter was not registered with app secret: Guid parse failed.");
            }
        }

        public static void ExceptionHandled(Exception exception, Dictionary<string, string> properties = null)
        {
            Crashes.TrackError(exception, properties);
        }

    }
}
