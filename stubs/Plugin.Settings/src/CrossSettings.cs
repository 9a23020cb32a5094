// Stand-in for the Plugin.Settings library, written from this app's callers only: 010 names the
// namespace and registers a SettingsService (ISettingsService: strings, an int and an enum kept
// across sessions), so strings and ints. An in-memory key-value store for the life of the process.
using System;
using System.Collections.Generic;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
	public static class CrossSettings
	{
		static readonly ISettings s_current = new MemorySettings();

		public static ISettings Current { get { return s_current; } }
	}

	class MemorySettings : ISettings
	{
		readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

		public bool AddOrUpdateValue(string key, string value) { return Set(key, value); }
		public bool AddOrUpdateValue(string key, int value) { return Set(key, value); }
		public string GetValueOrDefault(string key, string defaultValue) { return Get(key, defaultValue); }
		public int GetValueOrDefault(string key, int defaultValue) { return Get(key, defaultValue); }

		bool Set(string key, object value)
		{
			lock (m_values)
			{
				object old;
				if (m_values.TryGetValue(key, out old) && Equals(old, value))
					return false;
				m_values[key] = value;
				return true;
			}
		}

		T Get<T>(string key, T defaultValue)
		{
			lock (m_values)
			{
				object value;
				return m_values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
			}
		}
	}
}

namespace Plugin.Settings.Abstractions
{
	/// <summary>Values kept by key; AddOrUpdateValue answers whether the stored value changed.</summary>
	public interface ISettings
	{
		bool AddOrUpdateValue(string key, string value);
		bool AddOrUpdateValue(string key, int value);
		string GetValueOrDefault(string key, string defaultValue);
		int GetValueOrDefault(string key, int defaultValue);
	}
}
