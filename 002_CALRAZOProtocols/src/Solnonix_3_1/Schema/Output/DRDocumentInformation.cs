/*
 * XML shape for document details: a provider, a document number, an issue date and several name
 * and office text fields, all written as child elements in declaration order.
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    /// <summary>
    /// IssueDate is written as an xs:date, which drops the time part, and only when
    /// IssueDateSpecified is true; deserialization sets that flag when the element is present.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class DRDocumentInformation
    {
        /// <remarks/>
        public Provider Provider { get; set; }

        /// <remarks/>
        public DocumentNumber Document { get; set; }


        /// <remarks/>
        [XmlElement(DataType = "date")]
        public System.DateTime IssueDate { get; set; }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool IssueDateSpecified { get; set; }

        /// <remarks/>
        public string FirstName { get; set; }

        /// <remarks/>
        public string SecondName { get; set; }

        /// <remarks/>
        public string Surname { get; set; }

        /// <remarks/>
        public string DrawerName { get; set; }

        /// <remarks/>
        public string DrawerOffice { get; set; }

        /// <remarks/>
        public string Circumstances { get; set; }

        /// <remarks/>
        public string Validator { get; set; }
    }
}
