/*
 * Holds one job segment: its name, start and end times, and a duration that is passed in
 * separately.
 */
using System;

namespace CalnoTec.Core.Models.Schedule
{
    public class JobDetail
    {
        public string JobName { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public TimeSpan JobDuration { get; set; }

        public JobDetail(string jobName, DateTime startTime, DateTime endTime, TimeSpan jobDuration)
        {
            JobName = jobName;
            StartTime = startTime;
            EndTime = endTime;
            // The duration is stored as given, not computed from the start and end.
            JobDuration = jobDuration;
        }
    }
}
