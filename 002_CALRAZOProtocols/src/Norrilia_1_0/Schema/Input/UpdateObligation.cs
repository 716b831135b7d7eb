/*
 * Updates an obligation for the user named by the userID attribute, with the same document, date,
 * account, amount and debtor fields as Obligation.
 */
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.Serializable]
    public class UpdateObligation
    {
        [System.Xml.Serialization.XmlAttribute("userID")]
        public string UserId { get; set; }

        public string DocumentNumber { get; set; }

        public DocumentTypeEnum DocumentType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public DateTime DocumentCreationDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public DateTime DueDate { get; set; }

        public string BankAccount { get; set; }

        public Money TotalAmount { get; set; }

        public Money TotalAmountNet { get; set; }

        /// <summary>
        /// Unqualified LegalPerson and Entrepreneur resolve to the Common types.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LegalPerson", typeof(LegalPerson))]
        [System.Xml.Serialization.XmlElementAttribute("Entrepreneur", typeof(Entrepreneur))]
        public object Item { get; set; }

        /// <summary>
        /// There is no DefaultValue, so the attribute is always written, false included.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "PublishCreditorData")]
        public bool PublishCreditorData { get; set; }
    }
}
