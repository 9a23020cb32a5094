/*
 * Keeps four values across sessions in the device's settings store, each under a key equal to its
 * property name; a read of a key that was never written returns the default given beside it, so a
 * first run sees empty strings, version 0 and NotSet.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using CalnoTec.Core.Models;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    /// <summary>
    /// The settings kept across sessions, in the device's settings store.
    /// </summary>
    public class SettingsService : ISettingsService
    {
        /// <summary>
        /// Read on each access rather than cached, so every property goes to the store current at
        /// that moment.
        /// </summary>
        private static ISettings Settings { get { return CrossSettings.Current; } }

        public string GeneralSettings
        {
            get { return Settings.GetValueOrDefault(nameof(GeneralSettings), string.Empty); }
            set { Settings.AddOrUpdateValue(nameof(GeneralSettings), value); }
        }

        public int TermsOfUseVersion
        {
            get { return Settings.GetValueOrDefault(nameof(TermsOfUseVersion), 0); }
            set { Settings.AddOrUpdateValue(nameof(TermsOfUseVersion), value); }
        }

        public string LastSiteId
        {
            get { return Settings.GetValueOrDefault(nameof(LastSiteId), string.Empty); }
            set { Settings.AddOrUpdateValue(nameof(LastSiteId), value); }
        }

        public AutoLoginMode AutoLoginMode
        {
            // The enum is stored as its int value, and an unknown stored number is cast back
            // unchecked.
            get { return (AutoLoginMode)Settings.GetValueOrDefault(nameof(AutoLoginMode), (int)AutoLoginMode.NotSet); }
            set { Settings.AddOrUpdateValue(nameof(AutoLoginMode), (int)value); }
        }
    }
}
