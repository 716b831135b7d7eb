/*
 * Defines the three debtor type codes as string constants and gathers them in Codes, a set that
 * input values can be checked against.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    public class DebtorType
    {
        public const string Consumer = "1";
        public const string LegalPerson = "2";
        public const string Entrepreneur = "3";
        public static HashSet<string> Codes { get; set; } = new HashSet<string>
        {
            Consumer,
            LegalPerson,
            Entrepreneur
        };

    }
}
