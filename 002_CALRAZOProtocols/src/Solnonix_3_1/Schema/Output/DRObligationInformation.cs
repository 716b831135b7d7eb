/*
 * Serializable shape of obligation details: debtor, provider, title or type entries, dates,
 * objection data, money amounts, and optional category and subcategory attributes. Optional
 * value-type elements use the Specified pattern. The two attributes go through int wrappers over
 * nullable ints, so a null value means the attribute is absent.
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    /// <summary>
    /// Items keeps Title strings and Type enum values in document order, each element name
    /// following the entry's runtime type; PaymentDate has no Specified flag and is always written.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class DRObligationInformation
    {
        /// <remarks/>
        public Debtor Debtor { get; set; }

        /// <remarks/>
        public Provider Provider { get; set; }

        /// <remarks/>
        [XmlElement("Title", typeof(string))]
        [XmlElement("Type", typeof(ObligationTypeEnum))]
        public object[] Items { get; set; }

        /// <remarks/>
        public string CustomType { get; set; }

        /// <remarks/>
        public System.DateTime PaymentDate { get; set; }


        /// <remarks/>
        public string Proceedings { get; set; }

        /// <remarks/>
        public string Objections { get; set; }

        /// <remarks/>
        public bool NoObjections { get; set; }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool NoObjectionsSpecified { get; set; }

        /// <remarks/>
        public System.DateTime CallSent { get; set; }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool CallSentSpecified { get; set; }

        /// <remarks/>
        public Money Debt { get; set; }

        /// <remarks/>
        public Money Arrears { get; set; }

        /// <remarks/>
        [XmlAttribute("category")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public int XmlCategory
        {
            // Reading Value throws when Category is null, so the serializer reads this getter only
            // after XmlCategorySpecified returns true.
            get { return Category.Value; }
            set { Category = value; }
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool XmlCategorySpecified
        {
            // Example: Category 4 writes category="4", and a null Category omits the attribute.
            // There is no setter, so the flag always follows Category.
            get { return Category != null; }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public int? Category { get; set; }

        /// <remarks/>
        [XmlAttribute("subcategory")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public int XmlSubcategory
        {
            // Same mapping as XmlCategory, applied to the subcategory attribute and Subcategory.
            get { return Subcategory.Value; }
            set { Subcategory = value; }
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool XmlSubcategorySpecified
        {
            get { return Subcategory != null; }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public int? Subcategory { get; set; }
    }
}
