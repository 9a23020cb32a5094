using Siesta;
using Newtonsoft.Json;
using System.Collections.Generic;

using PELDAVIK.WFM.API.Common.SiestaLayer;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Common.ResponseHandler;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Shared.Models.Configuration;

namespace PELDAVIK.WFM.API.Public.Configuration
{
    /// <summary>
    /// Resource representing the response  for getting MGR feature configuration for specific site
    /// </summary>
    public class GetFeatureConfigurationReply : PELDAVIKMessage<IEnumerable<PELDAVIKConfig>>
    {
    }
}
