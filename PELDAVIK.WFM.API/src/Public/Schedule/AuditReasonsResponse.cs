using Consortium.Model.Engine;
using PELDAVIK.WFM.API.Common.ResponseHandler;
using PELDAVIK.WFM.API.Public.Schedule.Models;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Public.Schedule
{
    /// <summary>
    /// Response of audit reasons for the given site
    /// </summary>    
    public class AuditReasonsResponse : PELDAVIKMessage<IEnumerable<AuditReason>>
    {
    }
}
