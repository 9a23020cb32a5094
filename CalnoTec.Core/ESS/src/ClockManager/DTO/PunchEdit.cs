using System;
using Newtonsoft.Json;
using TinyIoC;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    /// <summary>
    /// A punch edit that has overridden an existing time or made a punch.
    /// </summary>
    public class PunchEdit
    { 
        /// <summary>
        /// Current punch state (I = In, O = Out)
        /// </summary>
		public string StatusCode { get; set; }
        /// <summary>
        /// Comments for the edit
        /// </summary>
		public string Comments { get; set; }
        /// <summary>
        /// Punch date (excluding time component, use NewPunchTime for that)
        /// </summary>
		public DateTime? PunchDate { get; set; }
        /// <summary>
        /// Scheduled shift end time.
        /// </summary>
        public DateTime? ScheduledShiftEndTime { get; set; }
        /// <summary>
        /// Timestamp of this edit.
        /// </summary>
		public DateTime? EditedOn { get; set; }
        /// <summary>
        /// New punch time.
        /// </summary>
		public DateTime? NewPunchTime { get; set; }
        /// <summary>
        /// Edit type (e.g. TIMEDITCT.EDIT , TIMEDITCT.OVERRIDE)
        /// </summary>
		public string ChangeType { get; set; }
		/// <summary>
		/// Job ids before and after the edit. These are null when the job did not change.
		/// </summary>
		public string ScheduledJob { get; set; }
		public int ID { get; set; }
		public string EditedBy { get; set; }
		public string OldJob { get; set; }
		public string NewJob { get; set; }
        /// <summary>
        /// Scheduled shift start time.
        /// </summary>
		public DateTime? ScheduledShiftStartTime { get; set; }
        /// <summary>
        /// Old punch time (previous punch time).
        /// </summary>
		public DateTime? OldPunchTime { get; set; }
        /// <summary>
        /// Punch type code, PUNCHTYPECT.WORK generally.
        /// </summary>
		public string PunchTypeCode { get; set; }
		public string Reason { get; set; }

        /// <summary>
        /// Derived from StatusCode by an extension method, and never serialised.
        /// </summary>
        [JsonIgnore]
        public PunchStatus Status
        {
            get {
                return this.GetPunchStatus();
            }
        }

        [JsonIgnore]
        public ClockFunction PunchType
        {
            get {
                return this.GetPunchType();
            }
        }


		/// <summary>
		/// Set only by the conversion constructor. Deserialised edits keep the default of false.
		/// </summary>
		[JsonIgnore]
		public bool IsEdited { get; set; } 

		[JsonIgnore]
		public string TimeLabel {
			get {
				// Resolved on every read, so the service must be registered before the label is
				// shown. It is resolved even when the time is null.
				var timeFormatService = TinyIoCContainer.Current.Resolve<ITimeFormatService>();
                if (NewPunchTime == null)
                {
                    // A punch with no new time shows "N/A" rather than failing.
                    return "N/A";
                }
                return timeFormatService.FormatTime(NewPunchTime.Value);
			}
		}

		/// <summary>
		/// Serialised, unlike IsEdited, so "Edited" survives a round trip while the flag does not.
		/// </summary>
		public string StatusString { get; set; }


        public PunchEdit()
        {
        }

        /// <summary>
        /// Copies every field of the server edit one to one. A null edit throws at the first
        /// access.
        /// </summary>
        public PunchEdit(PELDAVIK.WFM.API.PELDAVIKPunchEdit edit)
        {
			ID = edit.ID;
			StatusCode = edit.StatusCode;
			Comments = edit.Comments;
			PunchDate = edit.PunchDate;
			ScheduledShiftEndTime = edit.ScheduledShiftEndTime;
			EditedOn = edit.EditedOn;
			EditedBy = edit.EditedBy;

            NewPunchTime = edit.NewPunchTime;
            ChangeType = edit.ChangeType;
            ScheduledJob = edit.ScheduledJob;
            OldJob = edit.OldJob;
            NewJob = edit.NewJob;
            ScheduledShiftStartTime = edit.ScheduledShiftStartTime;
            OldPunchTime = edit.OldPunchTime;
            PunchTypeCode = edit.PunchTypeCode;
            Reason = edit.Reason;

			// punch edit only occurs for punch statuses
			IsEdited = true;
            // Display text that matches IsEdited.
            StatusString = "Edited";
        }
    }
}
