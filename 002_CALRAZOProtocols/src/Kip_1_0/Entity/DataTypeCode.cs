/*
 * Defines the three data type codes as string constants and gathers them into Codes once, in the
 * static constructor, so the accepted values can be enumerated as one list.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Kip_1_0.Entity
{
    public static class DataTypeCode
    {
        /// <summary>
        /// InputOrder.CreateDataTypeObject supports only this code; the other two throw
        /// NotSupportedException there.
        /// </summary>
        public const string Obligation = "02";

        public const string PaidObligation = "01";

        public const string Document = "03";

        static DataTypeCode()
        {
            Codes = new[]
                        {
                           Obligation,
                           PaidObligation,
                           Document
                        };
        }

        public static IList<string> Codes { get; private set; }
    }
}
