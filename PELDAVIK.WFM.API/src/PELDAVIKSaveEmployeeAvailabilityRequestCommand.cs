/*
 * Command wrapping one PELDAVIKEmployeeScheduleRequirementDetails as Availability, under its own
 * fixed __TYPE string.
 */
using PELDAVIK.WFM.API;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKSaveEmployeeAvailabilityRequestCommand : PELDAVIKBaseChangeCommand
    {
        public string __TYPE { get { return "SiteManager.Commands.EmployeeCommands.SaveEmployeeAvailability"; } }
        public PELDAVIKEmployeeScheduleRequirementDetails Availability { get; set; }
    }
}
