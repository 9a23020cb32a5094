/*
 * Reads the logged-in session's site, user, locale and calendar settings, either from the _globals
 * object embedded in an HTML page or from separate variables in a script. FromHTML is the HTML
 * entry point and returns null when the marker or a following semicolon is missing.
 */
using System;
using System.IO;
using PELDAVIK.WFM.API;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PELDAVIK.WFM.API
{
	public class PELDAVIKSessionData
	{
		public string SITEID { get; set; }

		public string USER_FULL_NAME { get; set; }

		public string BASE_LOCALE { get; set; }

		public string USER_LOCALE { get; set; }

		/// <summary>
		/// startDayOfWeek is kept as the raw int the service sends.
		/// </summary>
		public CalendarSettings CALENDAR { get; set; }

		public string USERNAME { get; set; }

		public string USERID { get; set; }

		public class CalendarSettings
		{
			public int startDayOfWeek { get; set; }
		}

		public static PELDAVIKSessionData FromHTML(string html)
		{
			// try post 15.2 way of reading site information
			return FromHTML1(html);
		}

		private static PELDAVIKSessionData FromHTML1(string html)
		{
			const string startMarker = "_globals =";
			const string endMarker = ";";

			int startPos = html.IndexOf(startMarker);
			if (startPos < 0)
				return null;
			startPos += startMarker.Length;

			// Only checks that a semicolon follows; the JSON reader itself decides where the
			// object ends.
			int endPos = html.IndexOf(endMarker, startPos);
			if (endPos < 0)
				return null;

			// The object is read as one whole JSON value, so a semicolon inside a value such as
			// USER_FULL_NAME stays part of that value.
			using (var reader = new JsonTextReader(new StringReader(html.Substring(startPos))))
				return JsonSerializer.CreateDefault().Deserialize<PELDAVIKSessionData>(reader);
		}

		private static PELDAVIKSessionData FromHTML2(string html)
		{
			const string startMarker = "_globals =";
			const string endMarker = ";";

			int startPos = html.IndexOf(startMarker);
			if (startPos < 0)
				return null;
			startPos += startMarker.Length;

			int endPos = html.IndexOf(endMarker, startPos);
			if (endPos < 0)
				return null;

			// Parses only the text up to the first semicolon after the marker, so a semicolon
			// inside any value would cut the JSON short.
			PELDAVIKSessionData data = JsonConvert.DeserializeObject<PELDAVIKSessionData>(html.Substring(startPos, endPos - startPos));

			return data;
		}

		public static PELDAVIKSessionData FromJS(string js)
		{
			// Each property is looked up under its own name in the script, with CALENDAR read as
			// an object.
			return new PELDAVIKSessionData()
			{
				SITEID = JSHelper.ReadObjectFromJS<string>(js, "SITEID"),
				USER_FULL_NAME = JSHelper.ReadObjectFromJS<string>(js, "USER_FULL_NAME"),
				BASE_LOCALE = JSHelper.ReadObjectFromJS<string>(js, "BASE_LOCALE"),
				USER_LOCALE = JSHelper.ReadObjectFromJS<string>(js, "USER_LOCALE"),
				CALENDAR = JSHelper.ReadObjectFromJS<CalendarSettings>(js, "CALENDAR"),
				USERNAME = JSHelper.ReadObjectFromJS<string>(js, "USERNAME"),
				USERID = JSHelper.ReadObjectFromJS<string>(js, "USERID")
			};
		}
	}
}
