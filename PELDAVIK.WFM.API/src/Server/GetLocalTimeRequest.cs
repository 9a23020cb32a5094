/*
 * Site-manager POST on the BOS business-unit GetLocalTimeBySite method, built on
 * BosSiteMgrRequestBody, with siteID matching the query placeholder. The reply wraps a single
 * DateTime.
 */
using System;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Enums;
using Siesta;
using PELDAVIK.WFM.API.Serialization;

namespace PELDAVIK.WFM.API.Server
{

    [RestRoute("/data/bossitemgr/services/BusinessUnit.asmx/GetLocalTimeBySite?siteId={siteID}", "POST")]
    [Customer(CustomerType.General)]
    public class GetLocalTimeRequest : BosSiteMgrRequestBody
    {
        public int siteID { get; set; }
    }

    public class GetLocalTimeResponse : PELDAVIKMessage<DateTime>
    {

    }
}
