/*
 * Defines the empty abstract base that the shown change commands derive from, and two
 * availability-request commands built on it.
 */
namespace PELDAVIK.WFM.API
{
    /// <summary>
    /// Has no members; it only gives the request arrays one element type that concrete commands
    /// derive from.
    /// </summary>
    public abstract class PELDAVIKBaseChangeCommand {

	}

    public class PELDAVIKApproveAvailabilityRequestCommand : PELDAVIKBaseChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.Scheduling.ApproveAvailabilityRequest"; } }
        public long AvailabilityRequestID { get; set; }
        public string Comment { get; set; }
        public object[] FixedShiftJobSegmentList { get; set; }
        public object[] PreferredAvailabilityList { get; set; }
        /// <summary>
        /// Alias over PreferredAvailabilityList: reading or writing either name uses the same
        /// array, so setting one replaces the other.
        /// </summary>
        public object[] PreferredAvailabilityListWithConflicts
        {
            get { return this.PreferredAvailabilityList; }
            set { this.PreferredAvailabilityList = value; }
        }
    }


    public class PELDAVIKDenyAvailabilityRequestCommand : PELDAVIKBaseChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.Scheduling.DenyAvailabilityRequest"; } }
        public long AvailabilityRequestID { get; set; }
        public string Comment { get; set; }
    }
}
