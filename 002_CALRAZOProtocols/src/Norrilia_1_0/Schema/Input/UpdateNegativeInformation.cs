/*
 * Reports negative information about a debt: document data, dates, debt and arrears amounts,
 * proceedings, objections and one debtor, either a company or an entrepreneur. ObjectionsNode
 * holds the raw XML choice, and NoObjections and Objections give typed access to it.
 */
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.Serializable]
    public class UpdateNegativeInformation
    {
        [System.Xml.Serialization.XmlAttribute("userID")]
        public string UserId { get; set; }

        public string DocumentNumber { get; set; }

        public ObligationType ObligationType { get; set; }

        public string CustomDocumentType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public DateTime DocumentCreationDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public DateTime DueDate { get; set; }

        public Money Debt { get; set; }

        public Money Arrears { get; set; }

        public string Proceedings { get; set; }

        /// <summary>
        /// A string is written as the Objections element with its text, and a NoObjections element
        /// read back yields a non-string value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NoObjections", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("Objections", typeof(string))]
        public object ObjectionsNode
        {
            get;
            set;
        }

        /// <summary>
        /// Here LegalPerson and Entrepreneur are the NegativeInformation types, not the Common
        /// ones.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LegalPerson", typeof(Common.NegativeInformation.LegalPerson))]
        [System.Xml.Serialization.XmlElementAttribute("Entrepreneur", typeof(Common.NegativeInformation.Entrepreneur))]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "PublishCreditorData")]
        public bool PublishCreditorData { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NoObjections
        {
            get
            {
                // Any non-string value counts as no objections, null included, so a new instance
                // reports true.
                return !(this.ObjectionsNode is string);
            }
            set
            {
                if (!value)
                {
                    // False stores an empty string, so Objections then returns "" rather than
                    // null.
                    this.ObjectionsNode = string.Empty;
                    return;
                }
                // True stores a boxed bool, which makes Objections return null.
                this.ObjectionsNode = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Objections
        {
            get
            {
                if (!(this.ObjectionsNode is string))
                {
                    return null;
                }
                return (string)this.ObjectionsNode;
            }
            set
            {
                // Assigning null clears the node, so NoObjections becomes true again.
                this.ObjectionsNode = value;
            }
        }
    }
}
