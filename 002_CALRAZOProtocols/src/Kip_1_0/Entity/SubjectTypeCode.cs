/*
 * Defines the three subject type codes as string constants and gathers them into Codes in the
 * static constructor.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Kip_1_0.Entity
{
    public static class SubjectTypeCode
    {
        /// <summary>
        /// This is the only code that InputOrder can turn into a subject object; the other two
        /// throw NotSupportedException there.
        /// </summary>
        public const string Consumer = "01";

        public const string LegalPerson = "02";

        public const string Entrepreneur = "03";

        static SubjectTypeCode()
        {
            Codes = new[]
                        {
                            Consumer,
                            LegalPerson,
                            Entrepreneur
                        };
        }

        public static IList<string> Codes { get; private set; }
    }
}
