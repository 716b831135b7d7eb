using System;

namespace CALRAZO.Protocols.Logging
{
    /// <summary>
    /// Represents a function that can be used to write a log message.
    /// </summary>
    /// <param name="logLevel">The log level.</param>
    /// <param name="messageFunc">The message func.</param>
    /// <param name="exception">The exception.</param>
    /// <param name="formatParameters">Additional parameters.</param>
    /// <returns>True when the message is logged successfully; otherwise false.</returns>
    public delegate bool Logger(LogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters);
}
