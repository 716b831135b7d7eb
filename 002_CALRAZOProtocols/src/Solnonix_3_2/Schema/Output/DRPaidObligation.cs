/*
 * Shapes one paid obligation: a reason given either as an enum or as free text, paid and total
 * money, due and paid dates, optional flags and PLN amounts, plus optional category and
 * subcategory attributes. The attributes work through nullable properties and int wrappers, the
 * same way as in the obligation record.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class DRPaidObligation
    {
        /// <summary>
        /// A PaidObligationAddReasonEnum value is written as Reason and a string as OtherReason, so
        /// exactly one of the two appears.
        /// </summary>
        [XmlElement("OtherReason", typeof(string))]
        [XmlElement("Reason", typeof(PaidObligationAddReasonEnum))]
        public object Item { get; set; }

        public Money PaidDebt { get; set; }

        public Money TotalDebt { get; set; }

        public DateTime DueDate { get; set; }

        public DateTime PaidDate { get; set; }

        public bool IsSumOfInstallments { get; set; }

        /// <summary>
        /// IsSumOfInstallments, TotalDebtPLN and PaidDebtPLN are written only when their Specified
        /// flags are true, whereas DueDate and PaidDate always are.
        /// </summary>
        [XmlIgnore]
        public bool IsSumOfInstallmentsSpecified { get; set; }

        public decimal TotalDebtPLN { get; set; }

        [XmlIgnore]
        public bool TotalDebtPLNSpecified { get; set; }

        public decimal PaidDebtPLN { get; set; }

        [XmlIgnore]
        public bool PaidDebtPLNSpecified { get; set; }

        /// <summary>
        /// Reads Category.Value, so it may only be used when XmlCategorySpecified is true.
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
        /// True only while Category has a value, so a null Category writes no category attribute.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool XmlCategorySpecified
        {
            get
            {
                return Category.HasValue;
            }
        }

        [XmlIgnore]
        public int? Category { get; set; }

        /// <summary>
        /// Same pattern as category: Subcategory = 2 writes subcategory="2", and null omits it.
        /// </summary>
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
