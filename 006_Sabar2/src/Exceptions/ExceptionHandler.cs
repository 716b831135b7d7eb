using System;
using System.Diagnostics;

namespace Sabar2.Exceptions
{
    public static class ExceptionHandler
    {
        /// <summary>
        /// Writes the exception, with the place that caught it, to the trace log.
        /// </summary>
        public static void HandleException(Exception e, string where)
        {
            Trace.TraceError("{0}: {1}", where, e);
        }
    }
}
