// Stand-in for the Microsoft.AppCenter libraries (AppCenter, Crashes, Distribute), written from
// this app's callers only (010 AppCenterService): a plain stand-in of the crash and update
// service. Start records which services run; a tracked error is written to the trace output
// once Crashes runs, since there is no App Center to send it to. Distribute has nothing to do here.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Microsoft.AppCenter
{
	public static class AppCenter
	{
		static readonly HashSet<Type> s_started = new HashSet<Type>();

		public static void Start(string appSecret, params Type[] services)
		{
			lock (s_started)
				s_started.UnionWith(services);
		}

		internal static bool IsStarted(Type service)
		{
			lock (s_started)
				return s_started.Contains(service);
		}
	}
}

namespace Microsoft.AppCenter.Crashes
{
	public static class Crashes
	{
		public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
		{
			if (!AppCenter.IsStarted(typeof(Crashes)))
				return;
			string details = properties == null ? string.Empty : " " + string.Join(", ", properties.Select(x => x.Key + "=" + x.Value));
			Trace.TraceError("[AppCenter] " + exception + details);
		}
	}
}

namespace Microsoft.AppCenter.Distribute
{
	public static class Distribute
	{
	}
}
