/*
 * Organization unit with ID, code, description, default flag, country code and language. Explicit
 * JsonProperty names bind the camel-case JSON members to these properties.
 */
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API.Shared.Models.OrgUnits
{
    public class OrgUnitResource
    {
        [JsonProperty("orgUnitId")]
        public string OrgUnitId { get; set; }

        [JsonProperty("orgUnitCode")]
        public string OrgUnitCode { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("isDefault")]
        public bool IsDefault { get; set; }

        [JsonProperty("countryCode")]
        public string CountryCode { get; set; }

        [JsonProperty("language")]
        public string Language { get; set; }
    }
}
