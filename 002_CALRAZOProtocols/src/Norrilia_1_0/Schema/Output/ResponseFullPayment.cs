/*
 * Echo of a full-payment update in a response. It matches the input form minus the
 * RegisterPositiveInformation attribute.
 */
using System;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class ResponseFullPayment
    {
        [XmlAttribute("userID")]
        public string UserId { get; set; }

        [XmlElement(DataType = "date")]
        public System.DateTime PaidDate { get; set; }

        public NonConsumerProviderDataFilterEnum NonConsumerProviderDataFilter { get; set; }

        /// <summary>
        /// Can mix consent data elements and boolean HasIndividualConsent elements, kept in
        /// document order.
        /// </summary>
        [XmlElement("ContractorConsentRequestData", typeof(ContractorConsentRequestData))]
        [XmlElement("HasIndividualConsent", typeof(bool))]
        public object[] Items { get; set; }
    }
}
