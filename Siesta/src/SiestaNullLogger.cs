using System;

namespace Siesta
{
    /// <summary>
    /// A default logging class that simply swallows all log events when no logger is available.
    /// </summary>
    public class SiestaNullLogger : ISiestaLogger
    {
        /// <summary>
        /// Logs the exception.
        /// </summary>
        /// <param name="level">The <see cref="SiestaLogLevel"/>.</param>
        /// <param name="exception">The <see cref="Exception"/>.</param>
        public void Log(SiestaLogLevel level, Exception exception)
        {

        }

        /// <summary>
        /// Logs the message.
        /// </summary>
        /// <param name="level">The <see cref="SiestaLogLevel"/>.</param>
        /// <param name="message">The message to log.</param>
        public void Log(SiestaLogLevel level, string message)
        {

        }

        /// <summary>
        /// Logs the message.
        /// </summary>
        /// <param name="level">The <see cref="SiestaLogLevel"/>.</param>
        /// <param name="exception">The <see cref="Exception"/>.</param>
        /// <param name="message">The message to log.</param>
        public void Log(SiestaLogLevel level, Exception exception, string message)
        {

        }

        /// <summary>
        /// Logs the message.
        /// </summary>
        /// <param name="level">The <see cref="SiestaLogLevel"/>.</param>
        /// <param name="format">The format message.</param>
        /// <param name="args">The <see cref="string.Format(string, object[])"/> arguments.</param>
        public void Log(SiestaLogLevel level, string format, params object[] args)
        {

        }
    }
}
