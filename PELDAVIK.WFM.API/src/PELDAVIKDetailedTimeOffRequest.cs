/*
 * Time-off request with per-day details and audits, plus JSON-ignored properties that Newtonsoft
 * skips and that derive status, total hours, type name and start and end times from the stored
 * fields.
 */
using System;
using PELDAVIK.WFM.API;
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API
{
	public class PELDAVIKDetailedTimeOffRequest
	{
		public PELDAVIKTimeOffAudit[] Audits { get; set; }
		public PELDAVIKTimeOffDetail[] Details { get; set; }
		public int EmployeeID { get; set; }
		public DateTime End { get; set; }
		public Nullable<long> ID { get; set; }
		public bool IsTorReadOnly { get; set; }
		public bool IsTrackedAsWholeDays { get; set; }
		public bool OverlapsTransfer { get; set; }
		public Nullable<int> PayAdjustmentID { get; set; }
		public DateTime Start { get; set; }
		public string StatusCode { get; set; }
		public Nullable<int> TypeID { get; set; }

		public string PayAdjustmentName { get; set; }

		/// <summary>
		/// Casts the result of GetApprovalStatus for this request; it is recomputed on every read.
		/// </summary>
		[JsonIgnore]
		public RequestStatus RequestStatus
		{
			get
			{
				return (RequestStatus)PELDAVIKEmployeeScheduleExtensions.GetApprovalStatus(this);
			}
		}

		[JsonIgnore]
		public double TotalHours
		{
			get
			{
				// A top-level PaidHours wins outright: PaidHours 8 with details of 4, 4 and 4
				// gives 8, not 12.
				if (PaidHours.HasValue)
				{
					return PaidHours.Value;
				}

				double result = 0;
				if (Details != null)
				{
					foreach (PELDAVIKTimeOffDetail d in Details)
					{
						// Details with null PaidHours add nothing; null Details or no paid details
						// give 0.
						if (d.PaidHours.HasValue)
						{
							result += d.PaidHours.Value;
						}
					}
				}
				return result;
			}
		}

		[JsonIgnore]
		public string TORTypeName
		{
			get
			{
				// Falls back in order to TypeName, PayAdjustmentName, then the first detail with a
				// non-empty Name, else an empty string.
				if (!string.IsNullOrEmpty(TypeName))
				{
					return TypeName;
				}
				if (!string.IsNullOrEmpty(PayAdjustmentName))
				{
					return PayAdjustmentName;
				}
				if (Details != null)
				{
					foreach (PELDAVIKTimeOffDetail d in Details)
					{
						if (!string.IsNullOrEmpty(d.Name))
						{
							return d.Name;
						}
					}
				}
				return string.Empty;
			}
		}

		[JsonIgnore]
		public string FromTime
		{
			get
			{
				// Whole-day requests give "N/A" instead of a 24-hour time such as 09:30.
				return (IsTrackedAsWholeDays) ? "N/A" : Start.ToString("HH:mm");
			}
			// Empty setter discards assignments; the value always comes from Start and
			// IsTrackedAsWholeDays.
			set { }
		}

		[JsonIgnore]
		public string ToTime
		{
			get
			{
				return (IsTrackedAsWholeDays) ? "N/A" : End.ToString("HH:mm");
			}
			set { }
		}

		public bool IsTORCreatedFromCalloff { get; set; }
		public Nullable<int> PayRuleID { get; set; }

		public Nullable<double> PaidHours { get; set; }
		public bool HalfDay { get; set; }

		public string TypeName { get; set; }
	}
}
