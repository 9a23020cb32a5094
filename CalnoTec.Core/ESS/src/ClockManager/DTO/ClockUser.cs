using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    /// <summary>
    /// Contains user data to be sent down to the clock.
    /// </summary>
    public class ClockUser
    {
        /// <summary>
        /// User id (employee number). Internal user identifier used to link entities together.
        /// </summary>
		public string UserId {get;set;}
        /// <summary>
        /// First and last name of the user.
        /// </summary>
		public string FirstName {get;set;} 
		public string LastName {get;set;} 
        /// <summary>
        /// Badge number to be used for clocking in and out.
        /// </summary>
		public string BadgeNumber {get;set;}
        /// <summary>
        /// PIN to be used for clocking in and out.
        /// </summary>
		public string Pin {get;set;}
        /// <summary>
        /// Password for authentication against a manager journey. Cannot be used to clock in and out.
        /// </summary>
		public string Password { get; set; }
		public DateTime PasswdUpdateTime { get; set; }
		public string PunchValidationCode { get; set; }
		public bool IsManager { get; set; }
		public PunchRule PunchRule { get; set; }
		public MealBreakRule MealRule { get; set; }
		public MealBreakRule BreakRule { get; set; }

        /// <summary>
        /// FingerPrint details. Index is the finger index (from Fingerprint.fingerindex) and value is a list of fingerprint templates.
        /// </summary>
		public Dictionary<int, List<Fingerprint> > Fingerprints { get; set; }
		public List<UserHistoryStatus> History { get; set; }
		public List<JobRole> Jobs { get; set; }
		public List<Shift> Shifts { get; set; }
		public List<PunchEdit> PunchEdits { get; set; }
		public bool ShowAttestations { get; set; }
		public List<Timecard> Timecards { get; set; }
		public List<Schedule> Schedules { get; set; }
		public bool IsValidEssCredentials { get; set; }
		public bool HasEssCredentials { get; set; }
		public string EssPasswordHash { get; set; }
		public string EssUsername { get; set; }

        [JsonIgnore]
        public ClockFunction State
        {
            get 
            {
                // Reads History[0], the first entry as stored, not the latest one. This can
                // disagree with Status, which picks the entry with the latest time.
                return ClockFunctionHelper.getFunction(History != null && History.Count > 0 ? History[0].Status : string.Empty);
            }
        }

        [JsonIgnore]
        public string Status {
            get {
				if (History != null && History.Count > 0) {
					// Finds the entry with the most recent StatusUpdateTime. If every time is
					// null, the max is null and matches an entry whose time is null.
					UserHistoryStatus s = History.FirstOrDefault(x => x.StatusUpdateTime == StatusUpdateTime);
					if (s != null)
						return s.Status;
                }

                // With no history, the user is treated as clocked out.
                return ClockFunctionHelper.getFunctionCode(ClockFunction.CLOCK_OUT);
            }
        }

        [JsonIgnore]
        public DateTime? StatusUpdateTime {
            get {
				if (History != null && History.Count > 0) {
					// Max ignores null times and returns null only when every entry is null.
					return History.Max(x => x.StatusUpdateTime);
                }

                return null;
            }
        }      

        [JsonIgnore]
        public string LastJobId {
            get {
				if (History != null && History.Count > 0) {
					// Uses the same latest-entry lookup as Status, so both read the same entry.
					UserHistoryStatus s = History.FirstOrDefault(x => x.StatusUpdateTime == StatusUpdateTime);
					if (s != null)
						return s.JobId;
                }

				// With no history, the first assigned job counts as current, which may not be the
				// primary job.
				if (Jobs != null && Jobs.Count > 0) {
					return Jobs[0].JobId;
				}

                // Returns an empty string rather than null, so it never equals a null job on a
                // punch.
                return String.Empty;
            }
        }
    }
}
