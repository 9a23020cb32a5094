/*
 * Log severities in ascending order, from Trace at the lowest to Fatal at the highest.
 */
namespace Siesta {
	public enum SiestaLogLevel : byte {
		Trace,
		Debug,
		Info,
		Warn,
		Error,
		Fatal
	}
}
