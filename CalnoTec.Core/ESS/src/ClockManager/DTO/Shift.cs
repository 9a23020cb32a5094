using System;
using System.Collections.Generic;

namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    /// <summary>
    /// A nullable start or end means the shift time is unknown, so time-based matching can skip it.
    /// </summary>
    public class Shift
    {
        public string          ShiftId;
		/// <summary>
		/// This is the job expected for this shift, to be used for default job on clock in.
		/// </summary>
		public string 		   JobId;
		public string          DepartmentId;
		public DateTime?       ShiftStart;
		public DateTime?       ShiftEnd;
        public List<ShiftBreak> BreaksAndMeals;
    }
}
