using System;
using System.Collections.Generic;
using System.Globalization;
using Consortium.Client.Core.Utility;

namespace Consortium.Client.Core
{
	/// <summary>
	/// String key/value settings with typed reads; keys ignore case. Also carries navigation
	/// parameters, where objects are held as JSON.
	/// </summary>
	public interface IConfiguration
	{
		Dictionary<string, string> Properties { get; }
		void Append(IDictionary<string, string> values);
		void ClearAll();
		bool HasValue(string key);
		string GetString(string key, string defaultValue = null);
		void SetString(string key, string value);
		int GetInt(string key, int defaultValue = 0);
		double GetDouble(string key, double defaultValue = 0);
		bool GetBoolean(string key, bool defaultValue = false);
		T GetObject<T>(string key);
	}

	public class ConfigurationStore : IConfiguration
	{
		private readonly ILogger m_logger;

		public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public ConfigurationStore() { }

		public ConfigurationStore(IDictionary<string, string> values)
		{
			Append(values);
		}

		/// <summary>Copies the values of <paramref name="configuration"/>, which may be null.</summary>
		public ConfigurationStore(IConfiguration configuration, ILogger logger)
		{
			m_logger = logger;
			Append(configuration?.Properties);
		}

		/// <summary>Later values replace earlier ones under the same key.</summary>
		public void Append(IDictionary<string, string> values)
		{
			if (values == null)
				return;
			foreach (var pair in values)
				Properties[pair.Key] = pair.Value;
		}

		public void ClearAll() => Properties.Clear();

		public bool HasValue(string key) => Properties.TryGetValue(key, out var value) && value != null;

		public string GetString(string key, string defaultValue = null) => HasValue(key) ? Properties[key] : defaultValue;

		public void SetString(string key, string value) => Properties[key] = value;

		public int GetInt(string key, int defaultValue = 0) =>
			int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : defaultValue;

		public double GetDouble(string key, double defaultValue = 0) =>
			double.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : defaultValue;

		public bool GetBoolean(string key, bool defaultValue = false) =>
			bool.TryParse(GetString(key), out var value) ? value : defaultValue;

		/// <summary>Default when the key is missing or the value can't be read as a <typeparamref name="T"/>.</summary>
		public T GetObject<T>(string key)
		{
			try
			{
				return MethodUtility.FromParameter<T>(GetString(key));
			}
			catch (Exception ex)
			{
				m_logger?.Error(ex, "Cannot read configuration value " + key);
				return default(T);
			}
		}
	}
}
