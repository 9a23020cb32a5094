/*
 * Command with fixed __TYPE, nullable TimeOffRequestID and Comment; it derives from
 * PELDAVIKChangeCommand, not PELDAVIKBaseChangeCommand.
 */
namespace PELDAVIK.WFM.API
{
    public class PELDAVIKCancelTimeOffRequestCommand : PELDAVIKChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.Scheduling.CancelTimeOffRequest"; } }
        public long? TimeOffRequestID { get; set; }
        public string Comment { get; set; }
    }
}
