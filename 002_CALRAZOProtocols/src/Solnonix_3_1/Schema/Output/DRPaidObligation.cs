/*
 * Serializable shape of one paid obligation. It holds a reason given either as free-text
 * OtherReason or as a Reason enum, paid and total debt amounts, due and paid dates, optional flags
 * and PLN amounts, and optional category and subcategory attributes.
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    /// <summary>
    /// DueDate and PaidDate always appear; IsSumOfInstallments, TotalDebtPLN and PaidDebtPLN are
    /// written only when their own Specified flag is set.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class DRPaidObligation
    {
        /// <remarks/>
        [XmlElement("OtherReason", typeof(string))]
        [XmlElement("Reason", typeof(PaidObligationAddReasonEnum))]
        public object Item { get; set; }

        /// <remarks/>
        public Money PaidDebt { get; set; }


        /// <remarks/>
        public Money TotalDebt { get; set; }

        /// <remarks/>
        public System.DateTime DueDate { get; set; }

        /// <remarks/>
        public System.DateTime PaidDate { get; set; }

        /// <remarks/>
        public bool IsSumOfInstallments { get; set; }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool IsSumOfInstallmentsSpecified { get; set; }

        /// <remarks/>
        public decimal TotalDebtPLN { get; set; }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool TotalDebtPLNSpecified { get; set; }

        /// <remarks/>
        public decimal PaidDebtPLN { get; set; }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool PaidDebtPLNSpecified { get; set; }

        /// <remarks/>
        [XmlAttribute("category")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public int XmlCategory
        {
            // Category.Value throws for null, which is why output is gated by
            // XmlCategorySpecified; deserializing category="2" stores 2 in Category.
            get { return Category.Value; }
            set { Category = value; }
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public bool XmlCategorySpecified
        {
            // Derived from Category, so setting Category to null removes the attribute from the
            // next serialization.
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
            // Subcategory works like Category, through its own pair of wrapper members.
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
