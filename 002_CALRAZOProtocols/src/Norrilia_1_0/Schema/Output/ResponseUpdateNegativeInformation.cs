/*
 * Echo of a negative-information update: document data, amounts, proceedings, an objections
 * choice, and the debtor as LegalPerson or Entrepreneur.
 */
using System;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class ResponseUpdateNegativeInformation
    {
        [XmlAttribute("userID")]
        public string UserId { get; set; }

        public string DocumentNumber { get; set; }

        public ObligationType ObligationType { get; set; }

        public string CustomDocumentType { get; set; }

        [XmlElement(DataType = "date")]
        public System.DateTime DocumentCreationDate { get; set; }

        [XmlElement(DataType = "date")]
        public System.DateTime DueDate { get; set; }

        public Money Debt { get; set; }

        public Money Arrears { get; set; }

        public string Proceedings { get; set; }

        /// <summary>
        /// Holding a string writes an Objections element with that text. Holding any other object
        /// writes NoObjections, and null writes neither.
        /// </summary>
        [XmlElement("NoObjections", typeof(Object))]
        [XmlElement("Objections", typeof(string))]
        public object ObjectionsNode { get; set; }

        [XmlElement("LegalPerson", typeof(Common.NegativeInformation.LegalPerson))]
        [XmlElement("Entrepreneur", typeof(Common.NegativeInformation.Entrepreneur))]
        public object Item { get; set; }

        [XmlAttribute]
        public bool PublishCreditorData { get; set; }


        /// <summary>
        /// A null ObjectionsNode also reads as true here. Setting false stores an empty string, so
        /// Objections then returns "" and an empty Objections element is written.
        /// </summary>
        [XmlIgnore]
        public bool NoObjections
        {
            get { return !(ObjectionsNode is string); }
            set
            {
                if (!value)
                {
                    ObjectionsNode = String.Empty;
                }
                else
                {
                    ObjectionsNode = true;
                }
            }
        }

        /// <summary>
        /// Returns null whenever the node is not a string. Setting null clears the node, so
        /// NoObjections then reads true and no element is written.
        /// </summary>
        [XmlIgnore]
        public string Objections
        {
            get { return (ObjectionsNode is string) ? (string)ObjectionsNode : null; }
            set { ObjectionsNode = value; }
        }
    }
}
