/*
 * Internal logging contract whose message text comes from a deferred function.
 */
using System;

namespace CALRAZO.Protocols.Logging
{
    internal interface ILog
    {
        bool Log(LogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters);
    }
}
