using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using Siesta;

namespace PELDAVIK.WFM.API.Public.Schedule
{
    /// <summary>
    /// Request for getting all audit reasons
    /// </summary>
    [Customer(Enums.CustomerType.Group)]
    [RestRoute(@"data/wfmsm/api/v1-beta1/AuditReasons/{siteId}", "GET")]
    public class AuditReasonsRequest : SiteMgrRequestBody
    {
        /// <summary>
        /// Site id for which Audit Reasons is to be fetched
        /// </summary>
        public int siteId { get; set; }

    }
}
