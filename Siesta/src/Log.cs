using System;

namespace Siesta
{
    /// <summary>
    /// Acts as a proxy to a concrete logging implementation, the ISiestaLogger.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// The logger used by the library logging.
        /// </summary>
        private static ISiestaLogger m_logger = new SiestaNullLogger();

        /// <summary>
        /// Sets the logging service for the static <see cref="Log"/> class to the one supplied.
        /// </summary>
        /// <remarks>If '<paramref name="logger"/>' is null, then an instance of the <see cref="SiestaNullLogger"/> shall be used for logging.</remarks>
        /// <param name="logger">Logger to use with the <see cref="Log"/> class.</param>
        public static void SetLogger(ISiestaLogger logger)
        {
            // A null logger is replaced so that every method below can call m_logger without a
            // null check.
            if (logger == null)
            {
                // A fresh null logger swallows everything, so logging is turned off rather than
                // failing.
                m_logger = new SiestaNullLogger();
            }
            else
            {
                // The field is a plain static with no locking, so a logger swapped while other
                // threads are logging may not be seen by them at once.
                m_logger = logger;
            }
        }

        /// <summary>
        /// Logs the specified trace message.
        /// </summary>
        /// <param name="message">The trace message.</param>
        public static void Trace(string message)
        {
            // Every helper forwards to one of the four ISiestaLogger.Log overloads, so a custom
            // logger must implement all of them.
            m_logger.Log(SiestaLogLevel.Trace, message);
        }

        /// <summary>
        /// Logs the specified trace message and associated parameters.
        /// </summary>
        /// <param name="format">The string format that should be used with the args.</param>
        /// <param name="args">The arguments to the formatting string.</param>
        public static void Trace(string format, params object[] args)
        {
            // Formatting is left to the logger, so with SiestaNullLogger the format string and
            // arguments are never evaluated.
            m_logger.Log(SiestaLogLevel.Trace, format, args);
        }

        /// <summary>
        /// Debugs the specified debug message.
        /// </summary>
        /// <param name="message">The debug message.</param>
        public static void Debug(string message)
        {
            m_logger.Log(SiestaLogLevel.Debug, message);
        }

        /// <summary>
        /// Logs the specified debug message and associated parameters.
        /// </summary>
        /// <param name="format">The string format that should be used with the args.</param>
        /// <param name="args">The arguments that go with the format string.</param>
        public static void Debug(string format, params object[] args)
        {
            m_logger.Log(SiestaLogLevel.Debug, format, args);
        }

        /// <summary>
        /// Logs the info message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public static void Info(string message)
        {
            m_logger.Log(SiestaLogLevel.Info, message);
        }

        /// <summary>
        /// Logs the info message and the associated parameters.
        /// </summary>
        /// <param name="format">The string format that should be used with the args.</param>
        /// <param name="args">The arguments that go with the format string.</param>
        public static void Info(string format, params object[] args)
        {
            m_logger.Log(SiestaLogLevel.Info, format, args);
        }

        /// <summary>
        /// Warns the message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public static void Warn(string message)
        {
            m_logger.Log(SiestaLogLevel.Warn, message);
        }

        /// <summary>
        /// Warns the message and the associated parameters.
        /// </summary>
        /// <param name="format">The string format that should be used with the args.</param>
        /// <param name="args">The arguments that go with the format string.</param>
        public static void Warn(string format, params object[] args)
        {
            m_logger.Log(SiestaLogLevel.Warn, format, args);
        }

        /// <summary>
        /// Errors the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        public static void Error(Exception exception)
        {
            // Exceptions are passed on as objects rather than as strings, so a logger can keep the
            // stack trace.
            m_logger.Log(SiestaLogLevel.Error, exception);
        }

        /// <summary>
        /// Errors the specified exception and message.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="message">The message to log alongside the exception.</param>
        public static void Error(Exception exception, string message)
        {
            m_logger.Log(SiestaLogLevel.Error, exception, message);
        }

        /// <summary>
        /// Errors the specified message.
        /// </summary>
        /// <param name="message">The message to log alongside the exception.</param>
        public static void Error(string message)
        {
            // With one string argument, overload resolution picks this method over the params
            // form, so braces in the message are not treated as format placeholders.
            m_logger.Log(SiestaLogLevel.Error, message);
        }

        /// <summary>
        /// Errors the specified message and associated parameters.
        /// </summary>
        /// <param name="format">The string format that should be used with the args.</param>
        /// <param name="args">The arguments that go with the format string.</param>
        public static void Error(string format, params object[] args)
        {
            m_logger.Log(SiestaLogLevel.Error, format, args);
        }

        /// <summary>
        /// Fatals the specified message.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public static void Fatal(string message)
        {
            m_logger.Log(SiestaLogLevel.Fatal, message);
        }

        /// <summary>
        /// Fatals the specified message and associated parameters.
        /// </summary>
        /// <param name="format">The string format that should be used with the args.</param>
        /// <param name="args">The arguments that go with the format string.</param>
        public static void Fatal(string format, params object[] args)
        {
            // A mismatch between the placeholders in format and the arguments is only found when
            // the logger formats the text, so a null logger hides it.
            m_logger.Log(SiestaLogLevel.Fatal, format, args);
        }

        /// <summary>
        /// Fatals the specified exception.
        /// </summary>
        /// <param name="exception">The exception to log.</param>
        public static void Fatal(Exception exception)
        {
            m_logger.Log(SiestaLogLevel.Fatal, exception);
        }

        /// <summary>
        /// Fatals the specified exception and message.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="message">The message to log alongside the exception.</param>
        public static void Fatal(Exception exception, string message)
        {
            m_logger.Log(SiestaLogLevel.Fatal, exception, message);
        }
    }
}
