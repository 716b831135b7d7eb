/*
 * Echo of an added obligation. It matches the input obligation fields without the publish and
 * arbitration attributes.
 */
using System;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class ResponseObligation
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

        /// <summary>
        /// The element name follows the runtime type: LegalPerson or Entrepreneur.
        /// </summary>
        [XmlElement("LegalPerson", typeof(LegalPerson))]
        [XmlElement("Entrepreneur", typeof(Entrepreneur))]
        public object Item { get; set; }
    }
}
