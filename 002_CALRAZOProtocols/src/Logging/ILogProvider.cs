using System;

namespace CALRAZO.Protocols.Logging
{
    public interface ILogProvider
    {
        /// <summary>
        /// Gets the specified named logger.
        /// </summary>
        /// <param name="name">Name of the logger.</param>
        /// <returns>The logger reference.</returns>
        Logger GetLogger(string name);
        /// <summary>
        /// Returns IDisposable, which fits a using block around the scoped work.
        /// </summary>
        IDisposable OpenNestedContext(string message);
        IDisposable OpenMappedContext(string key, object value, bool destructure = false);
    }
}
