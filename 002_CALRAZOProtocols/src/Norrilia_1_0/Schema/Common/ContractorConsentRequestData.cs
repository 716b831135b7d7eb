/*
 * Holds a contractor's name, phone and email as child elements; the public parameterless
 * constructor lets XmlSerializer create it.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [SerializableAttribute()]
    public class ContractorConsentRequestData
    {
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }

        public ContractorConsentRequestData() { }
    }
}
