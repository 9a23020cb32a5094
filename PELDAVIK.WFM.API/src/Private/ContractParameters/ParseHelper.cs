using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PELDAVIK.WFM.API.Private.ContractParameters
{
    /// <summary>
    /// Reads one named value from the JSON arguments the server attaches to an error. A missing,
    /// null or unreadable value clears ok and gives the type's default.
    /// </summary>
    public static class ParseHelper
    {
        public static T GetArgValueClass<T>(string json, string name, ref bool ok) where T : class
        {
            return GetArgValue<T>(json, name, ref ok);
        }

        public static T GetArgValueStruct<T>(string json, string name, ref bool ok) where T : struct
        {
            return GetArgValue<T>(json, name, ref ok);
        }

        private static T GetArgValue<T>(string json, string name, ref bool ok)
        {
            try
            {
                var token = json == null ? null : JObject.Parse(json)[name];
                if (token != null && token.Type != JTokenType.Null)
                {
                    return token.ToObject<T>();
                }
            }
            catch (JsonException)
            {
            }
            ok = false;
            return default(T);
        }
    }
}
