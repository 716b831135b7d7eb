/*
 * Defines single-bit notification recipient codes and a lookup from their decimal text, such as
 * "4", to the enum member.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Protocols.Violet_1_0.Entity
{
    public class NotificationTypeCode
    {
        public enum MonitorNotificationCode
        {
            Nobody = 0b0001,
            All = 0b0010,
            Main = 0b0100,
            Owner = 0b1000
        }

        /// <summary>
        /// Keys are the bit values written as decimal strings. A combined value such as "3" has no
        /// entry, so an indexer lookup on it throws KeyNotFoundException.
        /// </summary>
        public static readonly IDictionary<string, MonitorNotificationCode>
            PersonToInformToMonitorNotificationCode = new Dictionary<string, MonitorNotificationCode>
            {
                {"1", MonitorNotificationCode.Nobody},
                {"2", MonitorNotificationCode.All},
                {"4", MonitorNotificationCode.Main},
                {"8", MonitorNotificationCode.Owner}
            };
    }
}
