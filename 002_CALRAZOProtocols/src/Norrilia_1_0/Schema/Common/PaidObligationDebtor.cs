/*
 * Names the debtor of a paid obligation; Item's runtime type picks the Entrepreneur or LegalPerson
 * element.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public class PaidObligationDebtor
    {
        [System.Xml.Serialization.XmlElementAttribute("Entrepreneur", typeof(PaidObligationEntrepreneur))]
        [System.Xml.Serialization.XmlElementAttribute("LegalPerson", typeof(PaidObligationLegalPerson))]
        public object Item { get; set; }
    }
}
