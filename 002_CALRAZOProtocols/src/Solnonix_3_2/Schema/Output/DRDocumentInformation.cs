/*
 * Shapes a document record as child elements named after its properties: provider, document
 * number, issue date, names, drawer details, circumstances and validator.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class DRDocumentInformation
    {
        public Provider Provider { get; set; }

        public DocumentNumber Document { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime IssueDate { get; set; }

        /// <summary>
        /// IssueDate is written only when this flag is true. It is an xs:date, so any time part is
        /// dropped.
        /// </summary>
        [XmlIgnore]
        public bool IssueDateSpecified { get; set; }

        public string FirstName { get; set; }

        public string SecondName { get; set; }

        public string Surname { get; set; }

        public string DrawerName { get; set; }

        public string DrawerOffice { get; set; }

        public string Circumstances { get; set; }

        public string Validator { get; set; }
    }
}
