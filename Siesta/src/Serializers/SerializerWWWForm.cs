/*
 * Builds an application/x-www-form-urlencoded body from an object's runtime properties, joining
 * name=value pairs with & and skipping empty values. Only serializing works, and deserializing
 * throws NotSupportedException.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;

using Siesta.Extensions;
using Siesta.Utility;

namespace Siesta.Serializers {
	public class SerializerWWWForm : ISiestaSerializer {
		public string ContentType { get { return "application/x-www-form-urlencoded"; } }

		/// <summary>
		/// Null becomes empty, so Serialize drops it. A DateTime goes through the clamped UTC
		/// helpers without escaping, and anything else goes through EscapeDataString, which also
		/// encodes &amp; and =.
		/// </summary>
		protected virtual string ObjectToString (object value) {
			if (value != null) {
				if (value.GetType () == typeof(DateTime)) {
					return ((DateTime)value).ToClampedUniversalTime ().ToUtcString ();
				}
				return Uri.EscapeDataString (value.ToString ());
			}
			return String.Empty;
		}

		public string Serialize (object request)
		{
			var properties = request.GetType ().GetRuntimeProperties ();
			var parameters = new StringBuilder ();

			foreach (var prop in properties) {
				var value = ObjectToString (prop.GetValue (request));
				// For example, {A=1, B=null, C="x y"} gives A=1&C=x%20y, and property names are
				// written without escaping.
				if (!String.IsNullOrEmpty (value)) {
					if (parameters.Length > 0) {
						parameters.Append ("&");
					}
					parameters.Append (prop.Name);
					parameters.Append ("=");
					parameters.Append (value);
				}
			}

			return parameters.ToString();
		}

		public T Deserialize<T> (string response) {
			throw new NotSupportedException("x-www-form-urlencoded not supported yet");
		}
	}
}
