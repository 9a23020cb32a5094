/*
 * One edit to a punch, recording the old and new time and job along with who made the edit and
 * when. OldPunchTime and the scheduled shift times are nullable, so they can be absent, while
 * NewPunchTime and EditedOn always hold a value.
 */
using System;
using Newtonsoft.Json;
namespace PELDAVIK.WFM.API
{
	public class PELDAVIKPunchEdit
	{
		public string StatusCode { get; set; }
		public string Comments { get; set; }
		public DateTime PunchDate { get; set; }
		public DateTime? ScheduledShiftEndTime { get; set; }
		public DateTime EditedOn { get; set; }
		public DateTime NewPunchTime { get; set; }
		public string ChangeType { get; set; }
		public string ScheduledJob { get; set; }
		public int ID { get; set; }
		public string EditedBy { get; set; }
		public string OldJob { get; set; }
		public string NewJob { get; set; }
		public DateTime? ScheduledShiftStartTime { get; set; }
		public DateTime? OldPunchTime { get; set; }
		public string PunchTypeCode { get; set; }
		public string Reason { get; set; }
	}
}
