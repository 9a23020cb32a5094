/*
 * Command that approves one time-off request by ID, with an optional comment and a fixed type
 * name.
 */
namespace PELDAVIK.WFM.API
{
    public class PELDAVIKApproveTimeOffRequestCommand : PELDAVIKChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.Scheduling.ApproveTimeOffRequest"; } }
        public long? TimeOffRequestID { get; set; }
        public string Comment { get; set; }
    }
}
