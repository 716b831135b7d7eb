/*
 * Defines the four reason codes as string constants and gathers them in Codes.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    public class Reason
    {
        /// <summary>
        /// Рахунок
        /// </summary>
        public const string Bill = "1";
        /// <summary>
        /// Договір
        /// </summary>
        public const string Contract = "2";
        /// <summary>
        /// Інвойс
        /// </summary>
        public const string Invoice = "3";
        /// <summary>
        /// Інше 
        /// </summary>
        public const string Other = "4";

        /// <summary>
        /// A HashSet, so checking whether a parsed value is one of the four codes is a single
        /// lookup; a value such as "5" is not contained.
        /// </summary>
        public static HashSet<string> Codes { get; set; } = new HashSet<string>
        {
            Bill,
            Contract,
            Invoice,
            Other
        };
    }
}
