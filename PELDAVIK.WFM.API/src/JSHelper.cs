/*
 * Pulls one JSON value out of a JavaScript text. The value must be written as an indexed
 * assignment, and Json.NET turns it into an object of type T.
 */
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API
{
    public class JSHelper
    {
        public static T ReadObjectFromJS<T>(string js, string tag)
            where T : class
        {
            string key = string.Format("['{0}'] = ", tag);
            string terminator = ";\n";
            int jsonStart = js.IndexOf(key);
            if (jsonStart < 0)
                return default(T);

            jsonStart += key.Length;
            int jsonEnd = js.IndexOf(terminator, jsonStart);
            if (jsonEnd < 0)
                return default(T);

            // Slices from just after the key up to the first ";\n". For example, "x['cfg'] =
            // {\"a\":1};\n" with tag "cfg" yields {"a":1}. A missing key or terminator returns
            // null.
            string json = js.Substring(jsonStart, jsonEnd - jsonStart);
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
