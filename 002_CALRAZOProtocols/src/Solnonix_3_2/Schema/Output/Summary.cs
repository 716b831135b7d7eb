/*
 * Defines XML-serializable response classes: counters with a total arrears amount, and
 * verification results listing one event per item with its status, result text and identifying
 * attributes.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class Summary
    {
        public int InformationCount { get; set; }

        public int OInformationCount { get; set; }

        public int PInformationCount { get; set; }

        public int DInformationCount { get; set; }

        public int DebtorsCount { get; set; }

        public int CreditorsCount { get; set; }

        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.Money TotalArrears { get; set; }
    }

    [System.Serializable()]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class VerificationEvent
    {
        /// <summary>
        /// Status and Result are child elements, while systemID, userID and informationType are
        /// attributes on the Event element.
        /// </summary>
        public VerificationEventStatus Status { get; set; }

        public string Result { get; set; }

        [System.Xml.Serialization.XmlAttribute("systemID")]
        public string SystemID { get; set; }

        [System.Xml.Serialization.XmlAttribute("userID")]
        public string UserID { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "informationType")]
        public CALRAZO.Protocols.Solnonix_3_2.Schema.Common.InformationTypeEnum InformationType { get; set; }
    }

    [System.Serializable()]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class VerificationResult
    {
        /// <summary>
        /// Each event is written as a repeated Event element directly inside the result, with no
        /// wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Event")]
        public VerificationEvent[] Events { get; set; }
    }
}
