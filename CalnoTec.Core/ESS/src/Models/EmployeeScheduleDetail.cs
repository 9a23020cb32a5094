using PELDAVIK.WFM.API;

using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Core.ESS.Models
{
    /// <summary>
    /// My schedule detail object.
    /// </summary>
    public class EmployeeScheduleDetail : ScheduleDetail
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public EmployeeScheduleDetail()
        {
        }

        /// <summary>
        /// Constructor based on a PELDAVIK schedule detail entry.
        /// </summary>
        /// <param name="detailData">The detail data.</param>
        public EmployeeScheduleDetail(PELDAVIKScheduleDetail detailData)
        {
            // Copies only the five fields shown; any other members of ScheduleDetail keep their
            // default values.
            this.ID = detailData.ID;
            this.DetailType = detailData.DetailType;
            this.Start = detailData.Start;
            this.End = detailData.End;
            this.NetHours = detailData.NetHours;
        }
    }
}
