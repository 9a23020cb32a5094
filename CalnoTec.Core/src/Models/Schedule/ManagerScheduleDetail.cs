/*
 * Schedule detail built from a temporary shift detail record; the record's punch code becomes the
 * detail type.
 */
using CalnoTec.Core.Constants;
using CalnoTec.Core.Services;
using CalnoTec.Core.Models.ScheduleData;

namespace CalnoTec.Core.Models.Schedule
{
    public class ManagerScheduleDetail : ScheduleDetail
    {
        public ManagerScheduleDetail()
        { }

        public ManagerScheduleDetail(TempShiftDetailData detailData)
        {
            // A missing start or end becomes DateTime.MinValue. NetHours is then derived: 09:00 to
            // 09:30 gives 0.5.
            Start = detailData.Start.GetValueOrDefault();
            End = detailData.End.GetValueOrDefault();
            DetailType = detailData.PunchCode;
            ID = detailData.ShiftDetailID;
            NetHours = (float)(End - Start).TotalHours;
        }
    }
}
