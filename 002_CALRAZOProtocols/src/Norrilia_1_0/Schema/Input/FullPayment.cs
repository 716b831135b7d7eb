/*
 * XML shape of a full-payment update: who it belongs to, the paid date, a data-filter setting, and
 * a mixed list of consent elements.
 */
using System;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.Serializable()]
    public class FullPayment
    {
        [XmlAttribute("userID")]
        public string UserId { get; set; }

        [XmlAttribute()]
        public bool RegisterPositiveInformation { get; set; }

        /// <summary>
        /// Controls the attribute above: it is written only when this flag is true, and the
        /// serializer sets the flag when it reads the attribute.
        /// </summary>
        [XmlIgnore()]
        public bool RegisterPositiveInformationSpecified { get; set; }

        [XmlElement(DataType = "date")]
        public System.DateTime PaidDate { get; set; }

        public NonConsumerProviderDataFilterEnum NonConsumerProviderDataFilter { get; set; }

        /// <summary>
        /// The array may mix ContractorConsentRequestData elements and boolean HasIndividualConsent
        /// elements, kept in document order.
        /// </summary>
        [XmlElement("ContractorConsentRequestData", typeof(ContractorConsentRequestData))]
        [XmlElement("HasIndividualConsent", typeof(bool))]
        public object[] Items { get; set; }
    }
}
