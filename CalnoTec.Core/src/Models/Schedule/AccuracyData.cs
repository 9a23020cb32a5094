namespace CalnoTec.Core.Models.Schedule
{
    /// <summary>
    /// The schedule's accuracy details, carried with the day's schedule.
    /// </summary>
    public class AccuracyData
    {
    }
}
