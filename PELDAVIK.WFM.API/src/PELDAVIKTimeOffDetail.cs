/*
 * One day's line within a detailed time-off request; TotalHours and TORTypeName on
 * PELDAVIKDetailedTimeOffRequest read its PaidHours and Name.
 */
using System;

namespace PELDAVIK.WFM.API
{
	public class PELDAVIKTimeOffDetail
	{
		public DateTime Date { get; set; }
		public Nullable<int> ID { get; set; }
		public bool IsPaid { get; set; }
		public string Name { get; set; }
		public Nullable<double> PaidHours { get; set; }
		public Nullable<int> PayAdjustmentID { get; set; }
		public DateTime StartOfWeek { get; set; }
		public Nullable<int> CategoryDefinitionID { get; set; }
		public Nullable<int> PayRuleId { get; set; }
		public Nullable<int> TimeOffRequestDetailID { get; set; }
		public Nullable<double> NewHours { get; set; }
		/// <summary>
		/// ChangeHours is a plain double while NewHours is nullable, so ChangeHours defaults to 0
		/// rather than null.
		/// </summary>
		public double ChangeHours { get; set; }
		public Nullable<bool> AllowPayAdjustmentWarningThresholdViolation { get; set; }
		public Nullable<int> AdjustmentCategoryID { get; set; }
		public Nullable<int> PayRuleID { get; set; }

	}
}
