/*
 * Defines JSON contracts for an employee's own profile. MyInfoResource nests an address, with
 * country and state objects, and a list of notification preferences, each holding contact-method
 * selections. MyEmployementDetailsResource is a separate employment record. Every property carries
 * an explicit camelCase key, so C# renames do not alter the JSON.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace PELDAVIK.WFM.API.Public.Employee.Models
{

    public class MyInfoResource
    {
        /// <summary>
        /// The employee id travels as a string here but as an int in MyEmployementDetailsResource,
        /// so code joining the two must convert.
        /// </summary>
        [JsonProperty("employeeId")]
        public string EmployeeId { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("middleName")]
        public string MiddleName { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("nickName")]
        public string NickName { get; set; }

        [JsonProperty("suffix")]
        public string Suffix { get; set; }

        [JsonProperty("loginName")]
        public string LoginName { get; set; }

        [JsonProperty("badgeNumber")]
        public string BadgeNumber { get; set; }

        [JsonProperty("address")]
        public MyAddressResource Address { get; set; }

        [JsonProperty("homePhone")]
        public string HomePhone { get; set; }

        [JsonProperty("workPhone")]
        public string WorkPhone { get; set; }

        [JsonProperty("cellPhone")]
        public string CellPhone { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// This is nullable, so an absent birth date stays null rather than becoming
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("birthDate")]
        public DateTime? BirthDate { get; set; }

        [JsonProperty("notifications")]
        public IEnumerable<MyEmployeeNotificationPreferenceResource> Notifications { get; set; }
    }

    public class MyAddressResource
    {
        /// <summary>
        /// This is a plain int, so if the JSON omits it the id reads as 0.
        /// </summary>
        [JsonProperty("addressId")]
        public int AddressId { get; set; }

        [JsonProperty("addressLine1")]
        public string AddressLine1 { get; set; }

        [JsonProperty("addressLine2")]
        public string AddressLine2 { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }

        /// <summary>
        /// Country and state are nested objects, each with its own id, code and name, rather than
        /// flat strings.
        /// </summary>
        [JsonProperty("country")]
        public MyCountryResource Country { get; set; }

        [JsonProperty("state")]
        public MyStateResource State { get; set; }
    }

    public class MyCountryResource
    {
        [JsonProperty("countryId")]
        public int CountryId { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }

    public class MyStateResource
    {
        [JsonProperty("stateId")]
        public int StateId { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }

    public class MyEmployeeNotificationPreferenceResource
    {
        [JsonProperty("notificationPreferenceId")]
        public string NotificationPreferenceId { get; set; }

        /// <summary>
        /// Each preference holds its own list of contact methods, and the list stays null when the
        /// JSON omits the key.
        /// </summary>
        [JsonProperty("methods")]
        public IEnumerable<MyContactMethodPreferenceResource> Methods { get; set; }
    }

    public class MyContactMethodPreferenceResource
    {
        [JsonProperty("contactMethodPreferenceId")]
        public string ContactMethodPreferenceId { get; set; }
        /// <summary>
        /// This is a non-nullable bool, so an omitted flag reads as false, the same as an explicit
        /// deselection.
        /// </summary>
        [JsonProperty("selected")]
        public bool Selected { get; set; }
    }

    /// <summary>
    /// Employment facts are kept apart from the profile and its contact data.
    /// </summary>
    public class MyEmployementDetailsResource
    {
        [JsonProperty("employeeId")]
        public int EmployeeId { get; set; }

        [JsonProperty("hireDate")]
        public DateTime? HireDate { get; set; }

        [JsonProperty("seniorityDate")]
        public DateTime? SeniorityDate { get; set; }

        /// <summary>
        /// The nullable flags and dates in this class let the JSON tell an unknown value (null)
        /// apart from false or a real date.
        /// </summary>
        [JsonProperty("isActive")]
        public bool? IsActive { get; set; }

        /// <summary>
        /// A decimal keeps a pay rate such as 12.35 exact, where a float or double could round it.
        /// </summary>
        [JsonProperty("payRate")]
        public decimal? PayRate { get; set; }

        [JsonProperty("lastActivePayPeriodStart")]
        public DateTime? LastActivePayPeriodStart { get; set; }

        [JsonProperty("lastActivePayPeriodEnd")]
        public DateTime? LastActivePayPeriodEnd { get; set; }

        [JsonProperty("lastPunchedShiftDate")]
        public DateTime? LastPunchedShiftDate { get; set; }

        [JsonProperty("isSalaried")]
        public bool? IsSalaried { get; set; }

        [JsonProperty("isMinor")]
        public bool? IsMinor { get; set; }

        [JsonProperty("minorRuleCode")]
        public string MinorRuleCode { get; set; }
    }
}
