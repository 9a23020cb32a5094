/*
 * Punch data for an employee. It carries flags for day cut and for break and meal punches, the
 * jobs the employee can work, and the shift punches. It also carries the start of the home site's
 * last open pay period as both a timestamp and a business date.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace PELDAVIK.WFM.API
{
	public class PELDAVIKShiftPunchesData
	{
		/// <summary>
		/// Nested type, so outside code names it PELDAVIKShiftPunchesData.ShiftPunch, as the
		/// ShiftPunches list does.
		/// </summary>
		public class ShiftPunch
		{
			public int StartPunchID { get; set; }
			public bool IsPunchAtStartOfLaborDay { get; set; }
			public DateTime Start { get; set; }
			public int BusinessUnitID { get; set; }
			public string JobName { get; set; }
			public int ShiftID { get; set; }
			/// <summary>
			/// Nullable, so a punch with no scheduled end carries null here.
			/// </summary>
			public DateTime? ScheduledEndTime { get; set; }
			public DateTime ShiftStart { get; set; }
		}
		public bool UseDayCut { get; set; }
		public bool AllowPunchForBreak { get; set; }
		public bool AllowPunchForMeal { get; set; }
		public List<PELDAVIKCanWorkJob> CanWorkJobs { get; set; }
		public bool IsScheduledShiftAndInOpenPayPeriodDoesNotHavePunches { get; set; }
		public List<PELDAVIKShiftPunchesData.ShiftPunch> ShiftPunches { get; set; }
		public DateTime EmployeeHomeSiteLastOpenPayPeriodStartTimestamp { get; set; }
		public DateTime EmployeeHomeSiteLastOpenPayPeriodStartBusinessDate { get; set; }
	}
}
