/*
 * Same details type as the save-availability command, but carried as SchedReq under a different
 * fixed __TYPE string.
 */
using PELDAVIK.WFM.API;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKSaveScheduleRequirementRequestCommand : PELDAVIKBaseChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.EmployeeCommands.SaveScheduleRequirement"; } }
        public PELDAVIKEmployeeScheduleRequirementDetails SchedReq { get; set; }
    }
}
