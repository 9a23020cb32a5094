/*
 * Object graph for one employee's weekly timecard, filled by Json.NET. A timecard holds days. Each
 * day holds punched shifts (each optionally linked to its scheduled shift and detail segments),
 * time-off requests with their audit trail, and tip totals. The top class alone has custom logic.
 * It keeps unmatched JSON members and, after deserialization, falls back to a "startDate" member
 * when WeekStarting was not supplied. These classes are separate from the schedule classes: the
 * time-off type here binds Name and ID directly, with no renaming.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PELDAVIK.WFM.API
{
  public class PELDAVIKEmployeeTimecard
  {
    /// <summary>
    /// Exact, case-sensitive key looked up in the extension data.
    /// </summary>
    private readonly string StartDateKey = "startDate";

    /// <summary>
    /// Initialized inline so OnDeserialized can query it even when no extra members arrived.
    /// </summary>
    [JsonExtensionData]
    private IDictionary<string, Newtonsoft.Json.Linq.JToken> m_additionalData =
      new Dictionary<string, Newtonsoft.Json.Linq.JToken>();

    public string ID { get; set; }
    public bool IsClosedPayPeriod { get; set; }
    public DateTime WeekStarting { get; set; }
    public double TotalTips { get; set; }
    public double NetPayAdjustmentHours { get; set; }
    public bool ShouldDeclareTips { get; set; }
    public double NetPunchedHours { get; set; }
    public string Uri { get; set; }
    public PELDAVIKEmployeeTimecardDayEntry[] Days { get; set; }

    /// <summary>
    /// Some responses don't return WeekStarting, but startDate instead. This code checks for that.
    /// </summary>
    /// <param name="context"></param>
    [OnDeserialized]
    private void OnDeserialized( StreamingContext context )
    {
      // DateTime.MinValue is what WeekStarting holds when the JSON never set it. A payload with
      // only "startDate" therefore takes that value, and a payload that has WeekStarting keeps it
      // even if "startDate" is also present.
      if ( WeekStarting == DateTime.MinValue && m_additionalData.ContainsKey(StartDateKey) )
      {
        WeekStarting = m_additionalData[StartDateKey].Value<DateTime>();
      }
    }
  }

  public class PELDAVIKEmployeeTimecardDayEntry
  {
    public double NetPayAdjustmentHours { get; set; }
    public bool TipsHasManagerEdits { get; set; }
    public bool ShouldDeclareTips { get; set; }
    public double NetPunchedHours { get; set; }
    public string Uri { get; set; }
    public PELDAVIKEmployeeTimecardDayTOR[] TimeOffRequests { get; set; }
    public string ID { get; set; }
    public DateTime BusinessDate { get; set; }
    public PELDAVIKEmployeeTimecardDayPunchedShift[] PayPunchedShifts { get; set; }
    public PELDAVIKEmployeeTimecardDayTipData Tips { get; set; }
  }

  /// <summary>
  /// Start and End are nullable, so a JSON null or missing value stays null instead of becoming
  /// DateTime.MinValue.
  /// </summary>
  public class PELDAVIKEmployeeTimecardDayPunchedShift
  {
    public DateTime? Start { get; set; }
    public DateTime? End { get; set; }
    public PELDAVIKEmployeeTimecardDayScheduledShift ScheduledShift { get; set; }
    /// <summary>
    /// Details, BorrowedToSite and JobTransfers are typed object and hold untyped JSON tokens.
    /// </summary>
    public object[] Details { get; set; }
    public string PairedStatus { get; set; }
    public object BorrowedToSite { get; set; }
    public string PunchedShiftUri { get; set; }
    public DateTime StartOfLaborWeek { get; set; }
    public PELDAVIKJobSummary Job { get; set; }
    public string DayCutStatus { get; set; }
    public bool HasManagerEdits { get; set; }
    public int PunchedShiftID { get; set; }
    public object[] JobTransfers { get; set; }
    public double NetPunchedHours { get; set; }
    public string Uri { get; set; }
  }

  public class PELDAVIKEmployeeTimecardDayScheduledShift
  {
    public PELDAVIKJobSummary Job { get; set; }
    public DateTime End { get; set; }
    public DateTime Start { get; set; }
    public double BreakHours { get; set; }
    public PELDAVIKEmployeeTimecardDayScheduleShiftDetail[] ScheduleDetails { get; set; }
    public object[] JobTransfers { get; set; }
    public string Uri { get; set; }
    public int ID { get; set; }
    public object BorrowedToSite { get; set; }
    public double MealHours { get; set; }
  }

  public class PELDAVIKEmployeeTimecardDayScheduleShiftDetail
  {
    public DateTime End { get; set; }
    public DateTime Start { get; set; }
    public string DetailType { get; set; }
    public string Uri { get; set; }
    public int ID { get; set; }
    public double NetHours { get; set; }
  }

  public class PELDAVIKEmployeeTimecardDayTipData
  {
    public double TotalTips { get; set; }
    public double NonCashTips { get; set; }
    public double TipPoolDistribution { get; set; }
    public double TipPoolContribution { get; set; }
    public double CashTips { get; set; }
  }

  /// <summary>
  /// LastModifiedTimestamp is nullable, while Start and End fall back to DateTime.MinValue when
  /// absent.
  /// </summary>
  public class PELDAVIKEmployeeTimecardDayTOR
  {
    public string StatusCode { get; set; }
    public DateTime End { get; set; }
    public DateTime Start { get; set; }
    public PELDAVIKEmployeeTimecardDayTORAudit[] TimeOffAudits { get; set; }
    public PELDAVIKEmployeeTimecardDayTORType TimeOffType { get; set; }
    public string Uri { get; set; }
    public bool IsPartial { get; set; }
    public string Comment { get; set; }
    public long ID { get; set; }
    public DateTime? LastModifiedTimestamp { get; set; }
  }

  /// <summary>
  /// AvailableHours is typed object and keeps whatever JSON token was sent.
  /// </summary>
  public class PELDAVIKEmployeeTimecardDayTORType
  {
    public string Name { get; set; }
    public bool IsTrackedAsWholeDays { get; set; }
    public int ID { get; set; }
    public object AvailableHours { get; set; }
  }

  public class PELDAVIKEmployeeTimecardDayTORAudit
  {
    public string StatusCode { get; set; }
    public int EmployeeID { get; set; }
    public DateTime AuditTimestamp { get; set; }
    public string Comment { get; set; }
    public PELDAVIKEmployeeTimecardDayTORAuditCreator Creator { get; set; }
  }

  public class PELDAVIKEmployeeTimecardDayTORAuditCreator
  {
    public string NickName { get; set; }
    public string Uri { get; set; }
    public int ID { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
  }
}
