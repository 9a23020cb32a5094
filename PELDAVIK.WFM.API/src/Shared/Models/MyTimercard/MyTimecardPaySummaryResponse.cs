/*
 * Response envelope whose data is a sequence of pay summary group entries for the employee's
 * timecard.
 */
using PELDAVIK.WFM.API.Shared.Models.TimeOff;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Shared.Models.MyTimercard
{
    public class MyTimecardPaySummaryResponse : PELDAVIKMessage<IEnumerable<PELDAVIKEmployeeTimecardPaySummaryGroupEntry>>
    {
    }
}
