// Stand-in: the Firebase analytics service. No events leave the device; each is written to the
// trace output and the user properties are kept in memory.
using System.Collections.Generic;
using System.Diagnostics;
using CalnoTec.Core.Constants;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Droid.Shared.Services
{
    public class DroidFirebaseAnalyticsService : IFirebaseAnalyticsService
    {
        public Dictionary<string, string> UserProperties { get; } = new Dictionary<string, string>();

        public string UserId { get; private set; }

        public void Register() => Trace.WriteLine("Analytics: registered");

        /// <summary>
        /// Session parameters share the UserProperties dictionary, keyed by the enum member's name.
        /// A user property with the same text key therefore overwrites a session parameter, and the
        /// reverse.
        /// </summary>
        public void SetSessionParam(AnalyticsCustomDimensions paramIndex, string param) => UserProperties[paramIndex.ToString()] = param;

        public void SetUserId(string userId) => UserId = userId;

        public void ClearUserId() => UserId = null;

        public void TrackScreenView(string screenName) => Trace.WriteLine("Analytics: screen " + screenName);

        public void TrackAction(string categoryName, string actionName) => TrackAction(categoryName, actionName, null);

        /// <summary>
        /// The two-argument overload passes null, which interpolates as an empty string and leaves
        /// a trailing space after the action name.
        /// </summary>
        public void TrackAction(string categoryName, string actionName, string value) => Trace.WriteLine($"Analytics: {categoryName} {actionName} {value}");

        public void SetUserProperty(string key, string value) => UserProperties[key] = value;

        /// <summary>
        /// Removing a key that is absent does nothing, because Dictionary.Remove just returns
        /// false.
        /// </summary>
        public void ClearUserProperty(string key) => UserProperties.Remove(key);
    }
}
