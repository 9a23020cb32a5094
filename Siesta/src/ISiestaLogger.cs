/*
 * Logging contract in which each overload takes a SiestaLogLevel plus a message, a format with
 * arguments, an exception, or both.
 */
using System;

namespace Siesta {
	
	public interface ISiestaLogger {
		void Log(SiestaLogLevel level, string message);

		void Log(SiestaLogLevel level, string format, params object[] args);

		void Log(SiestaLogLevel level, Exception exception);

		void Log(SiestaLogLevel level, Exception exception, string message);
	}
}
