/*
 * Same shape as the cancel time-off command, with its own fixed __TYPE string, also built on
 * PELDAVIKChangeCommand.
 */
namespace PELDAVIK.WFM.API
{
    public class PELDAVIKDenyTimeOffRequestCommand : PELDAVIKChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.Scheduling.DenyTimeOffRequest"; } }
        public long? TimeOffRequestID { get; set; }
        public string Comment { get; set; }
    }
}
