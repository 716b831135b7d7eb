/*
 * Describes an obligation document with its dates, bank account, gross and net amounts and one
 * debtor, either a company or an entrepreneur.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public class Obligation
    {
        public string DocumentNumber { get; set; }

        public DocumentTypeEnum DocumentType { get; set; }

        /// <summary>
        /// DataType date writes only the calendar date, with no time part.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public DateTime DocumentCreationDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public DateTime DueDate { get; set; }

        public string BankAccount { get; set; }

        public Money TotalAmount { get; set; }

        public Money TotalAmountNet { get; set; }

        /// <summary>
        /// Item's runtime type picks the element: Common.LegalPerson becomes LegalPerson and
        /// Common.Entrepreneur becomes Entrepreneur.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LegalPerson", typeof(LegalPerson))]
        [System.Xml.Serialization.XmlElementAttribute("Entrepreneur", typeof(Entrepreneur))]
        public object Item { get; set; }
    }
}
