/*
 * Request and reply for the site manager's org unit list, read with a GET. The reply wraps a list
 * of PELDAVIKOrgUnit, which can be built from an OrgUnitResource by copying its fields.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Shared.Models.OrgUnits;
using Siesta;

namespace PELDAVIK.WFM.API
{
    /// <summary>
    /// The org units of servers older than TenX; the site comes from the session.
    /// </summary>
    [Customer(CustomerType.PELDAVIK)]
    [RestRoute("/data/sitemgr/api/OrgUnits", HttpMethods.GET)]
    public class OrgUnitsRequest : SiteMgrRequestBody { }

    public class OrgUnitsReply : PELDAVIKMessage<List<PELDAVIKOrgUnit>> { }

    public class PELDAVIKOrgUnit : OrgUnitResource
    {
        /// <summary>
        /// Lets the type be created without a source resource, with every member at its default.
        /// </summary>
        public PELDAVIKOrgUnit() { }

        /// <summary>
        /// Copies only the six properties below; any other member of OrgUnitResource keeps its
        /// default on the new object.
        /// </summary>
        public PELDAVIKOrgUnit(OrgUnitResource resource)
        {
            OrgUnitId = resource.OrgUnitId;
            OrgUnitCode = resource.OrgUnitCode;
            Description = resource.Description;
            IsDefault = resource.IsDefault;
            CountryCode = resource.CountryCode;
            Language = resource.Language;
        }
    }
}
