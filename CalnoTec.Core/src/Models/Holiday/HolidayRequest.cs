/*
 * Extends the API holiday request with display strings and builds it from several API request
 * shapes. The parameterless constructor, which every other constructor chains to, resolves the
 * localiser, time formatter and configuration from the TinyIoC container. The computed properties
 * then use those services to format dates, times and names. The date pattern is looked up through
 * the localiser using "dd/MM/yyyy" as the key. Display properties with empty setters ignore any
 * value assigned to them.
 */
using System;
using CalnoTec.Core.Employee;
using CalnoTec.Core;
using PELDAVIK.WFM.API.Employee.Models;
using PELDAVIK.WFM.API.PELDAVIK.PrivateAPI.ESS.Models;
using PELDAVIK.WFM.API;
using TinyIoC;
using Newtonsoft.Json;
using CalnoTec.Core.Services;
using CalnoTec.Core.Models.Employee;
using Consortium.Client.Core;


namespace CalnoTec.Core.Models.Holiday
{
    public class HolidayRequest : PELDAVIKHolidayRequest
	{

		[JsonIgnore]
		private readonly IStringService m_localiser;
		[JsonIgnore]
		private readonly ITimeFormatService m_timeFormatService;
		[JsonIgnore]
		private readonly IESSConfigurationService m_essConfig;

		public HolidayRequest()
		{
			m_localiser = TinyIoCContainer.Current.Resolve<IStringService>();
			m_timeFormatService = TinyIoCContainer.Current.Resolve<ITimeFormatService>();
			m_essConfig = TinyIoCContainer.Current.Resolve<IESSConfigurationService>();
		}

        /// <summary>
        /// request.ID.Value throws when the ID is null, so detailed requests must carry an ID.
        /// </summary>
        public HolidayRequest(PELDAVIKDetailedTimeOffRequest request) : this()
        {
            StartDate = request.Start;
            EndDate = request.End;
            this.ForWholeDays = request.IsTrackedAsWholeDays;
            this.Audits = request.Audits;
            this.RequestType = request.TORTypeName;
			this.RequestStatus = (RequestStatus)request.GetApprovalStatus();
            this.ID = (int)request.ID.Value;
            this.EmployeeID = request.EmployeeID;
			if (this.Audits != null)
			{
				foreach (PELDAVIKTimeOffAudit audit in this.Audits)
				{
					// Each later audit with status "r" overwrites MainComment, so the last
					// matching audit in the list wins.
					if (audit.StatusCode == "r")
					{
						this.MainComment = audit.Comment;
					}
				}
			}
        }

		public HolidayRequest(PELDAVIKTimeOffRequest request, EmployeeDetails employeeRecord = null) : this()
		{
			this.EmployeeID = request.EmployeeID;
			this.EmployeeFirstName = request.EmployeeFirstName;
			this.EmployeeSecondName = request.EmployeeLastName;
			this.EmployeeNickName = request.EmployeeNickName;
			this.SubmittedDate = request.Submitted;
			StartDate = request.Start;
			EndDate = request.End;
			this.ForWholeDays = false;
			this.Audits = null;
			this.RequestType = request.PayAdjustmentCategoryName;
			this.RequestStatus = (RequestStatus)request.GetApprovalStatus();
			this.ID = request.TimeOffID.Value;

			if (this.Audits != null)
			{
				foreach (PELDAVIKTimeOffAudit audit in this.Audits)
				{
					if (audit.StatusCode == "r")
					{
						this.MainComment = audit.Comment;
					}
				}
			}
			// The record fills the names only when EmployeeDetailsSet is false. That is either
			// when no name is present, or when the primary job is required and missing; in the
			// second case the names from the request are overwritten as well.
			if (!EmployeeDetailsSet)
			{
				if (employeeRecord != null)
				{
						SetEmployeeDetailsFromRecord(employeeRecord);
				}
			}
		}

		public HolidayRequest(PELDAVIKEmployeeHolidayRequest request) : this()
		{
		}

		/// <summary>
		/// Copies each field of the API request one by one into this instance, which carries the
		/// resolved services.
		/// </summary>
		public HolidayRequest(PELDAVIKHolidayRequest request) : this()
        {
            this.ID = request.ID;                           
            this.StartDate = request.StartDate;                     
            this.EndDate = request.EndDate;                            
            this.SubmittedDate = request.SubmittedDate;
            this.ForWholeDays = request.ForWholeDays;
            this.Audits = request.Audits;
            this.EmployeeID = request.EmployeeID;
            this.EmployeeFirstName = request.EmployeeFirstName;
            this.EmployeeSecondName = request.EmployeeSecondName;
            this.EmployeeNickName = request.EmployeeNickName;
            this.EmployeePrimaryJob = request.EmployeePrimaryJob;
            this.RequestType = request.RequestType;
            this.RequestStatus = request.RequestStatus;
            this.PayAdjustmentID = request.PayAdjustmentID;
            this.LastModifiedTimestamp = request.LastModifiedTimestamp;
            this.MainComment = request.MainComment;
        }

		public void SetEmployeeDetailsFromRecord(EmployeeDetails employeeRecord)
		{
			// A null record leaves the current names and job unchanged.
			if (employeeRecord == null)
			{
				return;
			}
			this.EmployeeFirstName = employeeRecord.FirstName;
			this.EmployeeSecondName = employeeRecord.LastName;
			this.EmployeeNickName = employeeRecord.NickName;
			this.EmployeePrimaryJob = employeeRecord.PrimaryJobName;
		}

		[JsonIgnore]
		public string SubmittedDateString
		{
			get
			{
				// A missing submitted date is shown as "N/A".
				if (SubmittedDate.HasValue)
				{
					return SubmittedDate.Value.ToString(m_localiser.Get("dd/MM/yyyy"));

				}
				else
				{
					return "N/A";
				}
			}
			set { }
		}

		[JsonIgnore]
		private readonly TimeSpan m_fullDay = new TimeSpan(23, 59, 0);

		[JsonIgnore]
		public bool EmployeeDetailsSet
		{
			get
			{
				// True when at least one name is non-empty and the job requirement below is met.
				return (!String.IsNullOrEmpty(this.EmployeeFirstName) || !String.IsNullOrEmpty(this.EmployeeSecondName) || !String.IsNullOrEmpty(this.EmployeeNickName)) && EmployeeJobDetailSetOrNotNeeded;
			}
		}

		[JsonIgnore]
		public bool EmployeeJobDetailSetOrNotNeeded
		{
			get
			{
				// The primary job is required only when the configuration shows it in the manager
				// view.
				return (!m_essConfig.ShowPrimaryJobInManagerTORView || !String.IsNullOrEmpty(EmployeePrimaryJob));
			}
		}
		[JsonIgnore]
		public string EmployeeName
		{
			get
			{
				// "N/A" appears only when both first and second names are empty; with only a
				// second name "L", the result is "L, ".
				if (String.IsNullOrEmpty(this.EmployeeFirstName) && String.IsNullOrEmpty(this.EmployeeSecondName))
				{
					return "N/A";
				}
				else
				{
					return String.Format("{0}, {1}", this.EmployeeSecondName, this.EmployeeFirstName);

				}
			}
			set { }
		}
		[JsonIgnore]
		public string DateRange
		{
			get
			{
				string datetimeFormat = m_localiser.Get("dd/MM/yyyy");
				// A request on one calendar date shows a single date; otherwise the result spans
				// three lines: start, a dash, then end.
				if(this.StartDate.Date == this.EndDate.Date)
				{
					return this.StartDate.ToString(datetimeFormat);
				}
				else
				{
					return String.Format("{0}\n - \n{1}", this.StartDate.ToString(datetimeFormat), this.EndDate.ToString(datetimeFormat));
				}
			}
			set { }
		}

		[JsonIgnore]
		public string StartDateString
		{
			get
			{
				string datetimeFormat = m_localiser.Get("dd/MM/yyyy");
				return this.StartDate.ToString(datetimeFormat);
			}
		}

		[JsonIgnore]
		public string EndDateString
		{
			get
			{
				string datetimeFormat = m_localiser.Get("dd/MM/yyyy");
				return this.EndDate.ToString(datetimeFormat);
			}
		}

		[JsonIgnore]
		public string TimeRange
		{
			get
			{
				// Whole-day requests have no times to show, so "N/A" is returned; FromTime and
				// ToTime follow the same rule.
				if (!ForWholeDays)
				{
					return String.Format("{0}\n - \n{1}", m_timeFormatService.FormatTime(this.StartDate), m_timeFormatService.FormatTime(this.EndDate));
				}
				else
				{
					return "N/A";
				}
			}
			set { }
		}

		[JsonIgnore]
		public string FromTime
		{
			get
			{
				if (!ForWholeDays)
				{
					return m_timeFormatService.FormatTime(this.StartDate);
				}
				return "N/A";
			}
			set { }
		}

		[JsonIgnore]
		public string ToTime
		{
			get
			{
				if (!ForWholeDays)
				{
					return m_timeFormatService.FormatTime(this.EndDate);
				}
				return "N/A";
			}
			set { }
		}

		[JsonIgnore]
		public bool IsPartialTimeOff
		{
			get
			{
				// Example: a start at 09:00 is partial; a start at 00:00 with an end at 12:00 is
				// partial; a start at 00:00 with an end at 00:00 or 23:59 is not.
				if (this.StartDate.TimeOfDay != TimeSpan.Zero)
				{
					return true;
				}
				else if (this.EndDate.TimeOfDay != TimeSpan.Zero && this.EndDate.TimeOfDay < m_fullDay)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
    }
}
