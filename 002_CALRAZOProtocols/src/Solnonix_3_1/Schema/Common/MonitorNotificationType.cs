/*
 * Notification targets; Nobody is 0, so unset means Nobody.
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
    /// <remarks/>
    [Serializable]
    public enum MonitorNotificationType
    {
        Nobody,
        All,
        Main,
        Owner,
    }
}
