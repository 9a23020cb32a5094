/*
 * One setting as a name, a group and a value. The JSON keys value, settingName and groupName fill
 * the public properties through private setter-only properties, which serialization cannot read
 * back out.
 */
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API.Shared.Models.Configuration
{
    public class PELDAVIKConfig
    {
        public string Value { get; set; }
        public string Setting { get; set; }
        public string Group { get; set; }

        [JsonProperty("value")]
        private string Public_Value { set { Value = value; } }

        [JsonProperty("settingName")]
        private string Public_Setting { set { Setting = value; } }

        [JsonProperty("groupName")]
        private string Public_Group { set { Group = value; } }

    }
}
