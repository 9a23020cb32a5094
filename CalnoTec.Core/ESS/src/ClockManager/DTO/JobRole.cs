/*
 * Job assignment record listed on a ClockUser. It uses public fields and three constructors, so
 * callers can fill it fully, by id and name only, or field by field.
 */
namespace CalnoTec.Core.ESS.ClockManager.DTO
{
	public class JobRole
    {
        public string JobId;
        public string Name;
        public string DepartmentId;
		public string DepartmentJobName;
		public string StartDate;
		public bool IsPrimary;
		public string UserId;

		public JobRole(string jobId, string name, string departmentId, string departmentJobName, string startDate, bool isPrimary, string userId) {
			JobId = jobId;
			Name = name;
			DepartmentId = departmentId;
			DepartmentJobName = departmentJobName;
			StartDate = startDate;
			IsPrimary = isPrimary;
			UserId = userId;
        }
        /// <summary>
        /// Constructor for if Jobs are retireved from the entitelments service or Status API, 
        /// </summary>
		public JobRole(string jobId, string name) {
			// The other fields keep their defaults: null strings and IsPrimary false.
			JobId = jobId;
			Name = name;
		}

		public JobRole() {
		}
    }
}
