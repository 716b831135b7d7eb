using System;
using System.Diagnostics;

namespace CALRAZO.Protocols.Logging
{
    /// <summary>
    /// Hands out loggers that write through System.Diagnostics.Trace, under the logging type's name.
    /// </summary>
    internal static class LogProvider
    {
        internal static ILog GetLogger(Type type, string fallbackTypeName = "System.Object")
        {
            return new TraceLog(type != null ? type.FullName : fallbackTypeName);
        }

        private class TraceLog : ILog
        {
            private readonly string _name;

            public TraceLog(string name)
            {
                _name = name;
            }

            /// <summary>
            /// The message is formatted with formatParameters only when there are any.
            /// </summary>
            public bool Log(LogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters)
            {
                var message = formatParameters == null || formatParameters.Length == 0 ? messageFunc() : string.Format(messageFunc(), formatParameters);
                Trace.WriteLine(exception == null ? message : message + Environment.NewLine + exception, logLevel + " " + _name);
                return true;
            }
        }
    }
}
