/*
 * Record types for site manager schedules and employees: shifts, shift details with punch code and
 * role, and employee contact details and attributes. Several classes declare no members, so an
 * instance carries nothing but its type. The nullable IDs, dates and codes let a reply leave a
 * value out.
 */
using System;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API
{
    // Site manager schedule and employee records that the replies in PELDAVIKClasses.cs carry;
    // members as their readers use them.

    public class PELDAVIKShift
    {
        public int ShiftID { get; set; }
        /// <summary>
        /// Nullable, so a shift can be held with no employee ID.
        /// </summary>
        public int? EmployeeID { get; set; }
    }

    public class PELDAVIKShiftDetail
    {
        public int ShiftDetailID { get; set; }
        public int? ScheduledJobID { get; set; }
        public string PunchCode { get; set; }
        public string PunchCodeCase { get; set; }
        public int? RoleID { get; set; }
        public string RoleName { get; set; }
        /// <summary>
        /// Start and End are both nullable and independent; a detail may have one without the
        /// other.
        /// </summary>
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
    }

    public class PELDAVIKShiftSite { }

    public class PELDAVIKWarning { }

    public class PELDAVIKWeeklyMetricData { }

    public class PELDAVIKEmployeeContactInformation
    {
        public int? EmployeeID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string NickName { get; set; }
        public bool IsMinor { get; set; }
        public bool IsActive { get; set; }
        public bool IsBorrowed { get; set; }
        public int? PrimaryJobID { get; set; }
        public string PrimaryJobName { get; set; }
        /// <summary>
        /// An integer code held as nullable, unlike the string codes elsewhere in these records.
        /// </summary>
        public int? PayClassCode { get; set; }
    }

    public class PELDAVIKEmployeeAttribute
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class PELDAVIKAttributeAssignment { }

    public class PELDAVIKScheduleAvailability { }

    public class PELDAVIKUnpairedPunch { }

    public class PELDAVIKAwaitingSwapApproval { }
}
