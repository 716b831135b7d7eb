/*
 * Shapes an obligation record: debtor, provider, a Title/Type choice, dates, money amounts, and
 * optional category and subcategory attributes. Callers use the nullable Category and Subcategory.
 * The Xml-prefixed int wrappers and their Specified companions exist because XmlSerializer cannot
 * map a nullable int to an attribute; the companion decides whether the attribute is written.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class DRObligationInformation
    {
        public Debtor Debtor { get; set; }

        public Provider Provider { get; set; }

        /// <summary>
        /// Each entry is written as Title when it is a string and as Type when it is an
        /// ObligationTypeEnum.
        /// </summary>
        [XmlElement("Title", typeof(string))]
        [XmlElement("Type", typeof(ObligationTypeEnum))]
        public object[] Items { get; set; }

        public string CustomType { get; set; }

        public DateTime PaymentDate { get; set; }

        public string Proceedings { get; set; }

        public string Objections { get; set; }

        /// <summary>
        /// NoObjections and CallSent are written only when their Specified flags are true.
        /// PaymentDate has no flag, so it is always written.
        /// </summary>
        public bool NoObjections { get; set; }

        [XmlIgnore]
        public bool NoObjectionsSpecified { get; set; }

        public DateTime CallSent { get; set; }

        [XmlIgnore]
        public bool CallSentSpecified { get; set; }

        public Money Debt { get; set; }

        public Money Arrears { get; set; }

        /// <summary>
        /// Reads Category.Value, which throws while Category is null, so the serializer must
        /// consult XmlCategorySpecified first.
        /// </summary>
        [XmlAttribute("category")]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public int XmlCategory
        {
            get
            {
                return Category.Value;
            }
            set
            {
                Category = value;
            }
        }

        /// <summary>
        /// Category = 4 writes category="4"; null writes no attribute. There is no setter, so this
        /// flag is never assigned from XML.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool XmlCategorySpecified
        {
            get
            {
                return Category.HasValue;
            }
        }

        /// <summary>
        /// The caller-facing value. XmlIgnore keeps it out of the XML, so it travels only through
        /// XmlCategory.
        /// </summary>
        [XmlIgnore]
        public int? Category { get; set; }

        [XmlAttribute("subcategory")]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public int XmlSubcategory
        {
            get
            {
                return Subcategory.Value;
            }
            set
            {
                Subcategory = value;
            }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool XmlSubcategorySpecified
        {
            get
            {
                return Subcategory.HasValue;
            }
        }

        [XmlIgnore]
        public int? Subcategory { get; set; }
    }
}
