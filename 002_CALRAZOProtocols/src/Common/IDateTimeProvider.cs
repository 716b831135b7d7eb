/*
 * Supplies the current local time and the current UTC time through an interface.
 */
using System;

namespace CALRAZO.Protocols.Common
{
    public interface IDateTimeProvider
    {
        DateTime GetTime();
        DateTime GetUtcTime();
    }
}
