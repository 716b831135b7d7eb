/*
 * Notification targets, Nobody (0, default) through Owner (3).
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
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
