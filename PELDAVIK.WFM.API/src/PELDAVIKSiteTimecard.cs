/*
 * Per-employee timecard row for a site on one business date. It combines scheduled, punched and
 * call-off times, hours, job IDs and punch exceptions. The response wrapper pairs an array of
 * these rows with the business date they belong to. Nullable IDs and times stay null when absent.
 */
using System;
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API
{
  public class PELDAVIKSiteTimecard
  {
    public string CallOffScheduleShiftID { get; set; }
    /// <summary>
    /// Typed object, so any JSON token is kept as-is.
    /// </summary>
    public object PayAttributeID { get; set; }
    public float NetScheduledHours { get; set; }
    public string[] PunchExceptions { get; set; }
    public DateTime? ScheduledStart { get; set; }
    public float CallOffNetHours { get; set; }
    public int? ScheduledShiftID { get; set; }
    public string LastPunchCode { get; set; }
    public bool IsWorkedTimeCallOff { get; set; }
    public int EmployeeID { get; set; }
    public float NetWorkedHours { get; set; }
    public int? PunchedShiftID { get; set; }
    public int? PayAdjustmentID { get; set; }
    public DateTime? CallOffStart { get; set; }
    public DateTime? CallOffEnd { get; set; }
    public int[] JobIDs { get; set; }
    public DateTime? ScheduledEnd { get; set; }
    public DateTime? LastPunchTime { get; set; }
    public bool IsCallOffShift { get; set; }
    public DateTime? PunchedStart { get; set; }
    public DateTime? PunchedEnd { get; set; }
    public string EmployeeFullName { get; set; }
    /// <summary>
    /// SiteId is a string here, while EmployeeID and the shift IDs are integers.
    /// </summary>
    public string SiteId { get; set; }
    public int[] PunchedJobIds { get; set; }
    public bool? IsBackPayShift { get; set; }
    public bool? IsEmployeeBorrowed { get; set; }
  }

  public class PELDAVIKSiteTimecardsResponse
  {
    public PELDAVIKSiteTimecard[] Data { get; set; }
    public DateTime BusinessDate { get; set; }
  }
}
