/*
 * Defines the three operation codes a monitoring row may carry, and the set that validators check
 * Code against.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Violet_1_0.Entity
{
    public class MonitoringCode
    {
        public const string AddMonitoring = "1";
        public const string UpdateMonitoring = "2";
        public const string RemoveMonitoring = "3";

        static MonitoringCode()
        {
            // The set repeats the constant values; a new or changed code must be updated in both
            // places, or validation rejects it.
            Codes = new HashSet<string>()
            {
                "1",
                "2",
                "3"
            };
        }

        public static HashSet<string> Codes { get; set; }
    }
}
