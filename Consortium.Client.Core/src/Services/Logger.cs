/*
 * Writes each ILogger call as one console line of local time to the millisecond, the level in
 * brackets and the message. Both exception overloads print the message followed by the exception.
 */
using Consortium.Client.Core.Utility;
using System;

namespace Consortium.Client.Core
{
	/// <summary>
	/// The framework's default log: one line per entry, with time and level, to the console.
	/// </summary>
	public class Logger : ILogger
	{
		public void Trace(string format, params object[] args) => Write("TRACE", format, args);
		public void Debug(string format, params object[] args) => Write("DEBUG", format, args);
		public void Info(string format, params object[] args) => Write("INFO", format, args);
		public void Warn(string format, params object[] args) => Write("WARN", format, args);
		public void Error(string format, params object[] args) => Write("ERROR", format, args);
		public void Error(string message, Exception exception) => Write("ERROR", "{0} {1}", message, exception);
		public void Error(Exception exception, string message) => Write("ERROR", "{0} {1}", message, exception);

		private static void Write(string level, string format, params object[] args)
		{
			// Without arguments the format is printed as it is, so braces in a plain message never
			// reach string.Format.
			var text = args == null || args.Length == 0 ? format : string.Format(format, args);
			Console.WriteLine("{0:HH:mm:ss.fff} [{1}] {2}", DateTime.Now, level, text);
		}
	}
}
