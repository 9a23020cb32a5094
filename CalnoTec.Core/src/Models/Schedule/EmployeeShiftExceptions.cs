/*
 * Groups string exceptions for an employee shift into five lists: shift, daily, weekly, other and
 * unpaired punch. The lists start empty, can be totalled through ExceptionCount and can be emptied
 * together with Clear.
 */
using System.Collections.Generic;

namespace CalnoTec.Core.Models.Schedule
{
    public class EmployeeShiftExceptions
    {
        public List<string> ShiftExceptions { get; set; }

        public List<string> DailyExceptions { get; set; }

        public List<string> WeeklyExceptions { get; set; }

        public List<string> OtherExceptions { get; set; }

        public List<string> UnpairedPunchExceptions { get; set; }

        /// <summary>
        /// This reads every list, so setting any of them to null makes the getter throw.
        /// </summary>
        public int ExceptionCount
        {
            get
            {
                // For example, two shift exceptions plus one weekly exception with the other lists
                // empty gives 3.
                return ShiftExceptions.Count +
                       DailyExceptions.Count +
                       WeeklyExceptions.Count +
                       OtherExceptions.Count +
                       UnpairedPunchExceptions.Count;
            }
        }

        public EmployeeShiftExceptions()
        {
            // All five lists are created here, so ExceptionCount and Clear work on a new instance
            // without further setup.
            ShiftExceptions = new List<string>();
            DailyExceptions = new List<string>();
            WeeklyExceptions = new List<string>();
            OtherExceptions = new List<string>();
            UnpairedPunchExceptions = new List<string>();
        }

        /// <summary>
        /// Empties every list, so ExceptionCount is zero afterwards.
        /// </summary>
        public void Clear()
        {
            // The lists are emptied in place rather than replaced, so any code holding a reference
            // to one of them also sees it empty.
            ShiftExceptions.Clear();
            DailyExceptions.Clear();
            WeeklyExceptions.Clear();
            OtherExceptions.Clear();
            UnpairedPunchExceptions.Clear();
        }
    }
}
