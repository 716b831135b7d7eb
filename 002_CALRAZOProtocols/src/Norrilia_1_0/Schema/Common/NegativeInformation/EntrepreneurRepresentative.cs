/*
 * Names one representative of an entrepreneur; unlike LegalPersonRepresentative, it has no role or
 * identity number.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common.NegativeInformation
{
    [Serializable]
    public class EntrepreneurRepresentative
    {
        public string FirstName { get; set; }

        public string SecondName { get; set; }

        public string Surname { get; set; }
    }
}
