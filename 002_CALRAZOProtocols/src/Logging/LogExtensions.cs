/*
 * Gives ILog shorthand methods that pass a fixed message to Log at a set level, along with format
 * arguments or an exception.
 */
using System;

namespace CALRAZO.Protocols.Logging
{
    internal static class LogExtensions
    {
        /// <summary>
        /// The message is wrapped in a lambda because Log takes a Func; TraceLog formats it only
        /// when args has items.
        /// </summary>
        public static void Debug(this ILog logger, string message, params object[] args)
        {
            logger.Log(LogLevel.Debug, () => message, null, args);
        }

        public static void Info(this ILog logger, string message, params object[] args)
        {
            logger.Log(LogLevel.Info, () => message, null, args);
        }

        public static void Warn(this ILog logger, string message, params object[] args)
        {
            logger.Log(LogLevel.Warn, () => message, null, args);
        }

        /// <summary>
        /// No format arguments are passed, so any braces in the message are written as they stand.
        /// </summary>
        public static void Error(this ILog logger, string message)
        {
            logger.Log(LogLevel.Error, () => message);
        }

        public static void WarnException(this ILog logger, string message, Exception exception)
        {
            logger.Log(LogLevel.Warn, () => message, exception);
        }

        public static void ErrorException(this ILog logger, string message, Exception exception)
        {
            logger.Log(LogLevel.Error, () => message, exception);
        }
    }
}
