using Siesta;
using Consortium.Model.Engine;
using Newtonsoft.Json;
using System.Collections.Generic;

using PELDAVIK.WFM.API.Common.SiestaLayer;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Common.ResponseHandler;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Public.Schedule.Models;

namespace PELDAVIK.WFM.API.Public.Schedule
{
    /// <summary>
    /// Response to get all reasons for the site
    /// </summary>
    public class GetReasonsForSiteResponse : PELDAVIKMessage<IEnumerable<PELDAVIKReasonResource>>
    {

    }
}
