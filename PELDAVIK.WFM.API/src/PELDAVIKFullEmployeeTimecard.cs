/*
 * Nests three shapes under one timecard: time-off requests with a total count, a list of pay
 * adjustments, and a timecard of per-day rows with a StartDate. The three top-level properties
 * each hold one of these, and nested types are referred to by their full outer-qualified names.
 */
using System;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API {
	public class PELDAVIKFullEmployeeTimecard {
		#region Nested Classes
		#region TimeOffRequest
		/// <summary>
		/// Time-off requests with a TotalCount held separately from Requests, so nothing here makes
		/// it equal Requests.Count.
		/// </summary>
		public class TimeOffRequest {
			#region Nested Classes
			#region Request
			public class Request {
				public int TimeOffID { get; set; }
		
				public int EmployeeID { get; set; }
		
				public string EmployeeFirstName { get; set; }
		
				public string EmployeeLastName { get; set; }
		
				public string EmployeeNickName { get; set; }
		
				public DateTime Submitted { get; set; }
		
				public DateTime End { get; set; }
		
				public DateTime Start { get; set; }
		
				public string PayAdjustmentCategoryName { get; set; }
		
				public string StatusCode { get; set; }
			}
			#endregion
			#endregion

			#region Public properties
			public int TotalCount { get; set; }

			public List<PELDAVIKFullEmployeeTimecard.TimeOffRequest.Request> Requests { get; set; }
			#endregion
		}
		#endregion
		#region PayAdjustment
		/// <summary>
		/// One pay adjustment carrying TORID and TORStart and TOREnd alongside its own BusinessDate
		/// and optional ReferenceDate.
		/// </summary>
		public class PayAdjustment {
			public int ID { get; set; }
		
			public DateTime TORStart { get; set; }
		
			public DateTime TOREnd { get; set; }

			public int EmployeeID { get; set; }

			/// <summary>
			/// Amount is nullable while Hours is a plain int, so a missing amount reads as null but
			/// missing hours read as 0.
			/// </summary>
			public Nullable<int> Amount { get; set; }
		
			public string AdjustmentName { get; set; }

			public int Hours { get; set; }
		
			public string EntryTypeCode { get; set; }
		
			public DateTime BusinessDate { get; set; }
		
			public int TORID { get; set; }
		
			public Nullable<DateTime> ReferenceDate { get; set; }
		}
		#endregion
		#region Timecard
		public class Timecard {
			#region Nested Classes
			#region DayData
			/// <summary>
			/// One business date's row; punch and scheduled times are nullable, so a day with no
			/// punch keeps PunchIn and PunchOut null.
			/// </summary>
			public class DayData {
				public int SiteID { get; set; }
		
		        public DateTime BusinessDate { get; set; }
		
				public Nullable<DateTime> PunchIn { get; set; }

		        public DateTime BackPayPaymentDate { get; set; }

		        public bool IsActive { get; set; }

		        public int ShiftID { get; set; }

		        public Nullable<int> ScheduleID { get; set; }

		        public bool IsBackPayShift { get; set; }

		        public Nullable<DateTime> PunchOut { get; set; }

		        public Nullable<DateTime> ScheduledIn { get; set; }
		
		        public string JobNames { get; set; }

		        public Nullable<DateTime> ScheduledOut { get; set; }

		        /// <summary>
		        /// Scheduled and net hours are ints, so fractional hours cannot be stored in this
		        /// row.
		        /// </summary>
		        public int ScheduledHours { get; set; }

		        public Nullable<bool> HasEditedPunches { get; set; }

		        public string ReasonForInactive { get; set; }

		        public int NetHours { get; set; }
			}
			#endregion
			#endregion

			#region Public properties
			public DateTime StartDate { get; set; }
			
			public List<PELDAVIKFullEmployeeTimecard.Timecard.DayData> TimeCardDayList { get; set; }
			#endregion
		}
		#endregion
		#endregion
		#region Public properties
		/// <summary>
		/// Each section is a separate object, and any of them may be null on its own.
		/// </summary>
		public PELDAVIKFullEmployeeTimecard.TimeOffRequest TimeOffRequestData { get; set; }

		public List<PELDAVIKFullEmployeeTimecard.PayAdjustment> PayAdjustments { get; set; }

		public PELDAVIKFullEmployeeTimecard.Timecard TimecardMainData { get; set; }
		#endregion
	}
}
