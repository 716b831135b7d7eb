namespace CALRAZO.Protocols.Logging
{
    /// <summary>
    /// The log level.
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Implicit values run from 0 to 5 in severity order with Trace lowest, so any level
        /// comparison depends on this order.
        /// </summary>
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }
}
