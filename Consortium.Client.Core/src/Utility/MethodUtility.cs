using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;

namespace Consortium.Client.Core.Utility
{
	/// <summary>
	/// Turns navigation parameters (an anonymous object or a dictionary) into the string map a
	/// view model reads back through ConfigurationStore: strings stay as they are, simple values
	/// use the invariant culture and other objects become JSON.
	/// </summary>
	public static class MethodUtility
	{
		public static Dictionary<string, string> ToJsonParameters(object caller, object parameters)
		{
			var ret = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			if (parameters is IDictionary dictionary)
			{
				foreach (DictionaryEntry entry in dictionary)
					ret[entry.Key.ToString()] = ToParameter(entry.Value);
			}
			else if (parameters != null)
			{
				foreach (var property in parameters.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
					ret[property.Name] = ToParameter(property.GetValue(parameters));
			}
			return ret;
		}

		internal static bool IsParameterObject(object value)
		{
			return value is IDictionary || (value != null && value.GetType().Name.Contains("AnonymousType"));
		}

		public static string ToParameter(object value)
		{
			if (value == null || value is string)
				return (string)value;
			if (value is Enum || value is decimal || value.GetType().IsPrimitive)
				return Convert.ToString(value, CultureInfo.InvariantCulture);
			return JsonConvert.SerializeObject(value);
		}

		public static T FromParameter<T>(string value)
		{
			if (value == null)
				return default(T);
			var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
			if (type.IsEnum)
				return (T)Enum.Parse(type, value, true);
			if (type == typeof(string) || type == typeof(decimal) || type.IsPrimitive)
				return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			return JsonConvert.DeserializeObject<T>(value);
		}
	}
}
