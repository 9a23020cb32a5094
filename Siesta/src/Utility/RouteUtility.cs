/*
 * Fills route templates from a request object. Each property named by a {Token} in the route
 * replaces that token, and for GET the other properties become a query string. Values are escaped
 * for URIs, and any token left unfilled makes ValidateRoute throw ArgumentException, naming the
 * template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

using Siesta.Extensions;

namespace Siesta.Utility
{
	public static class RouteUtility
	{
		/// <summary>
		/// Scans left to right, pairing each '{' with the next '}' and keeping the braces in the
		/// token. Duplicates collapse in the set, and an unclosed '{' ends the scan.
		/// </summary>
		public static HashSet<string> GetTokens (String text)
		{
			int openIdx = 0;
			int closeIdx = 0;
			var tokens = new HashSet<string> ();
			while (true) {
				openIdx = text.IndexOf ('{', closeIdx);
				if (openIdx < 0) {
					break;
				}
				closeIdx = text.IndexOf ('}', openIdx);
				if (closeIdx < 0) {
					break;
				}
				var token = text.Substring (openIdx, closeIdx - openIdx + 1);
				tokens.Add (token);
			}
			return tokens;
		}

		public static string MapParmaters (string route, RestMethod method, object obj, bool strict)
		{
			var originalRoute = route;

			var queryParams = new List<string> ();

			// Find any tokens in the request property values and substitute them into the route string
			var needTokens = GetTokens (route);
			// For example, route /users/{Id} with Id=5 and Name="a b" on GET gives
			// /users/5?Name=a%20b, while other methods drop Name.
			var properties = obj.GetType ().GetRuntimeProperties ();
			foreach (var prop in properties) {
				var key = String.Format ("{{{0}}}", prop.Name);
				if (needTokens.Contains (key)) {
					var value = ObjectToString (prop.GetValue (obj));
					// An empty value leaves the token in place, and ValidateRoute then reports it.
					if (!String.IsNullOrEmpty (value)) {
						route = route.Replace (key, value);
					}
				} else {
					if (method == RestMethod.GET) {
						var value = ObjectToString (prop.GetValue (obj));
						if (!String.IsNullOrEmpty (value)) {
							queryParams.Add (String.Format ("{0}={1}", prop.Name, value));
						}
					}
				}
			}
			if (queryParams.Count > 0) {
				route = String.Format ("{0}?{1}", route, String.Join ("&", queryParams));
			}

			ValidateRoute (route, originalRoute);

			return route;
		}

		public static void ValidateRoute (string route, string tokenedRoute)
		{
			// Matches the text between each pair of braces, so any leftover token, even {}, counts
			// as a miss.
			var matches = Regex.Matches (route, @"(?<={)[^}]*(?=})");
			if (matches.Count > 0) {
				var misses = new List<Match> (matches.Cast<Match> ());
				var str = string.Join (", ", misses.Select (m => m.Value));
				throw new ArgumentException (
					string.Format ("No possible value(s) for token(s) {0} in {1}", str, tokenedRoute), str);
			}
		}

		public static string ObjectToString (object value)
		{
			String valueString;
			if (value != null) {
				if (value.GetType () == typeof(DateTime)) {
					return ((DateTime)value).ToClampedUniversalTime ().ToUtcString ();
				}
				try {
					// EscapeUriString leaves / ? & = as they are, so they are encoded by hand to
					// keep a value from splitting a path segment or a query pair.
					valueString = Uri.EscapeUriString (value.ToString ()).Replace ("/", "%2F").Replace ("?", "%3F").Replace ("&", "%26").Replace ("=", "%3D");
				} catch (Exception) {
					// URL had unicode characters that caused it to break
					valueString = value.ToString ();
				}
			} else {
				valueString = String.Empty;
			}
			return valueString;
		}

	}
}
