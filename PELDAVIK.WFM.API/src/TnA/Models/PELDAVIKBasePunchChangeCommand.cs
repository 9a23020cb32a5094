/*
 * Abstract base for punch change commands. It adds an optional punched-shift ID, optional audit
 * and back-pay audit reason IDs, and a closed-pay-period flag.
 */
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API.TnA.Models
{
    public abstract class PELDAVIKBasePunchChangeCommand : PELDAVIKBaseChangeCommand
    {

        public int? PunchedShiftID { get; set; }  //Contractual Shift Associations
        public int? AuditReasonID { get; set; }
        public int? BackPayAuditReasonID { get; set; }
        public bool ShiftHasClosedPayPeriodEdits { get; set; }
    }
}
