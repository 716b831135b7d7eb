/*
 * Echo of an obligation update, with the same fields as an added obligation.
 */
using System;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class ResponseUpdateObligation
    {
        [XmlAttribute("userID")]
        public string UserId { get; set; }

        public string DocumentNumber { get; set; }

        public DocumentTypeEnum DocumentType { get; set; }

        [XmlElement(DataType = "date")]
        public System.DateTime DocumentCreationDate { get; set; }

        [XmlElement(DataType = "date")]
        public System.DateTime DueDate { get; set; }

        public string BankAccount { get; set; }

        public Money TotalAmount { get; set; }

        public Money TotalAmountNet { get; set; }

        [XmlElement("LegalPerson", typeof(LegalPerson))]
        [XmlElement("Entrepreneur", typeof(Entrepreneur))]
        public object Item { get; set; }
    }
}
