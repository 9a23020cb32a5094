/*
 * Adapts the Siesta client to the framework: the public constructors create the SiestaHttpClient
 * and choose between an adapter that forwards Siesta's log to the container's ILogger and Siesta's
 * null logger. HasConnection combines the base flag with the device's network status.
 */
using Consortium.Client.Core.Utility;
using System;
using Siesta;
using Siesta.Client;
using TinyIoC;

namespace Consortium.Client.Core
{
	/// <summary>
	/// The framework's REST client: Siesta over HTTP, offline whenever the device has no network.
	/// With logging on, Siesta's log goes to the app's ILogger.
	/// </summary>
	public class RestClient : SiestaClient
	{
		protected readonly SiestaHttpClient m_client;
		private readonly IMobileDevice m_device;

		public RestClient(IMobileDevice device) : this(device, false) { }

		public RestClient(IMobileDevice device, bool logging) : this(device, new SiestaHttpClient(), logging) { }

		/// <summary>
		/// Private so that one client instance reaches both the base class and m_client.
		/// </summary>
		private RestClient(IMobileDevice device, SiestaHttpClient client, bool logging)
			: base(client, logging ? new LoggerAdapter() : (ISiestaLogger)new SiestaNullLogger())
		{
			m_client = client;
			m_device = device;
		}

		public override bool HasConnection
		{
			// With a null device only the base flag counts; the setter changes only that flag, so
			// the network check still applies on every read.
			get { return base.HasConnection && (m_device == null || m_device.NetworkStatus != NetworkStatus.NotReachable); }
			set { base.HasConnection = value; }
		}

		private class LoggerAdapter : ISiestaLogger
		{
			public void Log(SiestaLogLevel level, string message) => Log(level, "{0}", message);

			public void Log(SiestaLogLevel level, string format, params object[] args)
			{
				// Resolved on every entry, so whichever ILogger is registered at log time is used.
				var logger = TinyIoCContainer.Current.Resolve<ILogger>();
				switch (level)
				{
					case SiestaLogLevel.Trace: logger.Trace(format, args); break;
					case SiestaLogLevel.Debug: logger.Debug(format, args); break;
					case SiestaLogLevel.Info: logger.Info(format, args); break;
					case SiestaLogLevel.Warn: logger.Warn(format, args); break;
					// Any level other than the four above is logged as an error.
					default: logger.Error(format, args); break;
				}
			}

			public void Log(SiestaLogLevel level, Exception exception) => Log(level, "{0}", exception);

			/// <summary>
			/// Message first, then exception, through ILogger's format overload rather than its
			/// exception overloads.
			/// </summary>
			public void Log(SiestaLogLevel level, Exception exception, string message) => Log(level, "{0} {1}", message, exception);
		}
	}
}
