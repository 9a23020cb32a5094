/*
 * Holds the localisation keys as string constants, each one's value the same text as its name, so
 * callers refer to a key by member and the string service is looked up with exactly that text.
 */
namespace CalnoTec.Core.ESS
{
    /// <summary>
    /// Localisation keys the ESS view models pass to the string service.
    /// </summary>
    public static class StringKeys
    {
        public const string clock_manager_connnecting_spinner = "clock_manager_connnecting_spinner";
        public const string clock_manager_error = "clock_manager_error";
        /// <summary>
        /// The location-disabled body comes in an Android and an iOS form, while the header below
        /// is shared by both platforms.
        /// </summary>
        public const string clock_manager_location_disabled_body_droid = "clock_manager_location_disabled_body_droid";
        public const string clock_manager_location_disabled_body_ios = "clock_manager_location_disabled_body_ios";
        public const string clock_manager_location_disabled_header = "clock_manager_location_disabled_header";
        public const string clock_manager_location_spinner = "clock_manager_location_spinner";
        public const string clock_manager_noconnection = "clock_manager_noconnection";
        public const string clocking_currentstatus = "clocking_currentstatus";
        public const string clocking_status = "clocking_status";
        public const string error_accessing_location_message = "error_accessing_location_message";
        public const string general_warning_header = "general_warning_header";
    }
}
