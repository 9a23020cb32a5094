/*
 * Serializes and deserializes with Newtonsoft Json.NET's JsonConvert at its default settings, and
 * gives application/json as the content type.
 */
using Newtonsoft.Json;

namespace Siesta.Serializers {
	public class SerializerJson : ISiestaSerializer
    {
		public string ContentType { get { return "application/json"; } }

		public string Serialize(object request) {
			return JsonConvert.SerializeObject(request);
		}

		public T Deserialize<T>(string response) {
			return JsonConvert.DeserializeObject<T>(response);
		}
	}
}
