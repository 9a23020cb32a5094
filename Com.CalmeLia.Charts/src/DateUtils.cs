using System;

namespace Com.CalmeLia.Charts {

	/// <summary>
	/// Converts between System.DateTime and java.util.Date, which counts milliseconds since
	/// 1970-01-01 UTC. Local and unspecified DateTimes are taken as local time.
	/// </summary>
	internal static class DateUtils {
		static readonly DateTime Epoch = new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		public static global::Java.Util.Date ConvertToJavaDate (DateTime dateTime)
		{
			return new global::Java.Util.Date ((long) (dateTime.ToUniversalTime () - Epoch).TotalMilliseconds);
		}

		public static DateTime ConvertToDateTime (global::Java.Util.Date date)
		{
			return Epoch.AddMilliseconds (date.Time).ToLocalTime ();
		}
	}
}
