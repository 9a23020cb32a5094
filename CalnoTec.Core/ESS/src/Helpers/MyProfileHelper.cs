using System;
using System.Linq;
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Shared.Models.Employee;
using CalnoTec.Core.ESS.Models;

namespace CalnoTec.Core.ESS.Helpers
{
    /// <summary>
    /// Text for profile values: server codes to localised strings ("nextofkin_" and "my_profile_notification_"
    /// keys) and back again.
    /// </summary>
    public static class MyProfileHelper
    {
        static readonly string[] RelationshipCodes = { "SIGNIFICANTOTHER", "GUARDIAN", "MOTHER", "FATHER", "SISTER", "BROTHER", "OTHER", "FRIEND", "SPOUSE" };
        static readonly string[] NotificationTypes = { "Email", "Text", "Push" };

        public static string GetAddressString(PELDAVIKEmployeeInfoAddress address)
        {
            if (address == null)
            {
                return string.Empty;
            }
            var parts = new[] { address.AddressLine1, address.AddressLine2, address.City, address.State?.Name, address.ZipCode, address.Country?.Name };
            return string.Join(", ", parts.Where(x => !string.IsNullOrWhiteSpace(x)));
        }

        public static string GetEmergencyContactRelationshipString(string code, IStringService localiser)
            => string.IsNullOrEmpty(code) ? string.Empty : localiser.Get("nextofkin_" + code.ToLowerInvariant());

        /// <summary>
        /// The code whose localised text is the value; the value itself when none matches.
        /// </summary>
        public static string GetEmergencyContactRelationshipCodeFromString(string value, IStringService localiser)
            => RelationshipCodes.FirstOrDefault(x => GetEmergencyContactRelationshipString(x, localiser) == value) ?? value;

        public static string GetNotificationString(string type, IStringService localiser)
            => localiser.Get("my_profile_notification_" + type?.ToLowerInvariant());

        public static string GetNotificationTypeFromString(string value, IStringService localiser)
            => NotificationTypes.FirstOrDefault(x => GetNotificationString(x, localiser) == value) ?? value;

        public static string GetNotificationTitleString(string id, IStringService localiser)
            => localiser.Get("my_profile_notification_title_" + id?.ToLowerInvariant());

        /// <summary>
        /// Notification ids are the names of their MyProfileField members, but for the server's
        /// "ShiftChanged", which is ShiftChange; any other id gives None.
        /// </summary>
        public static MyProfileField GetNotificationType(string id)
            => id == "ShiftChanged" ? MyProfileField.ShiftChange : Enum.TryParse(id, out MyProfileField field) ? field : MyProfileField.None;
    }
}
