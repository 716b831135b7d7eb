/*
 * Defines the five operation codes that InputOrder.GetOperationInfo switches on, and collects them
 * into Codes.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Kip_1_0.Entity
{
    public static class OperationCode
    {
        public const string AddCase = "01";

        public const string UpdateCase = "02";

        /// <summary>
        /// Codes lists RemoveCase (05) before SuspendCase (03) and UnsuspendCase (04), so the list
        /// order is not numeric order.
        /// </summary>
        public const string RemoveCase = "05";

        public const string SuspendCase = "03";

        public const string UnsuspendCase = "04";

        static OperationCode()
        {
            Codes = new[]
                        {
                            AddCase,
                            UpdateCase,
                            RemoveCase,
                            SuspendCase,
                            UnsuspendCase
                        };
        }

        public static IList<string> Codes { get; private set; }
    }
}
