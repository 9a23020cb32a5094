/*
 * Summary row for one time-off request, plus two JSON-ignored members that Newtonsoft skips when
 * serializing.
 */
using System;
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API
{
	public class PELDAVIKTimeOffRequest
	{
		public string StatusCode { get; set; }
		public Nullable<int> EmployeeID { get; set; }
		public string EmployeeLastName { get; set; }
		public DateTime End { get; set; }
		public DateTime Start { get; set; }
		public string EmployeeFirstName { get; set; }
		public DateTime Submitted { get; set; }
		public string PayAdjustmentCategoryName { get; set; }
		public string EmployeeNickName { get; set; }
		public Nullable<long> TimeOffID { get; set; }

		[JsonIgnore]
		public string PrimaryJobName { get; set; }

		[JsonIgnore]
		public DateTime NormalisedEnding
		{
			get
			{
				// An end at minute 59 moves forward one minute: 17:59 becomes 18:00, 23:59 becomes
				// 00:00 the next day, and 17:30 is unchanged.
				return (this.End.Minute == 59) ? this.End.AddMinutes(1) : this.End;
			}
		}
	}
}
