/*
 * Loads a flat JSON object of key/text pairs once, when the service is built, and answers each
 * lookup from that map. A missing entry returns the given default, or the key itself.
 */
using System.Collections.Generic;
using Consortium.Client.Core.Services;
using Newtonsoft.Json;

namespace Consortium.Client.Core
{
	/// <summary>
	/// Default localisation: the key/text pairs of assets://Localisation/strings.json, read once.
	/// </summary>
	public class StringService : IStringService
	{
		private const string c_path = "assets://Localisation/strings.json";
		private readonly Dictionary<string, string> m_strings;

		public StringService(IFileService file)
		{
			var text = file.Exists(c_path) ? file.ReadText(c_path) : null;
			// A missing file, or JSON that deserializes to null, leaves an empty map, so every
			// lookup falls back.
			m_strings = (text == null ? null : JsonConvert.DeserializeObject<Dictionary<string, string>>(text)) ?? new Dictionary<string, string>();
		}

		/// <summary>
		/// With no entry, Get("Ok") returns "Ok".
		/// </summary>
		public string Get(string key) => Get(key, key);

		public string Get(string key, string defaultValue) => key != null && m_strings.TryGetValue(key, out var text) ? text : defaultValue;
	}
}
