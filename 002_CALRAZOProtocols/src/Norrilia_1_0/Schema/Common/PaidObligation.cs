/*
 * Describes a paid obligation: a reason, the paid and total debt, the due and paid dates, and
 * whether the amount is a sum of installments.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public class PaidObligation
    {
        /// <summary>
        /// Item holds either a free-text string, written as OtherReason, or a
        /// PaidObligationAddReasonEnum value, written as Reason.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("OtherReason", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Reason", typeof(PaidObligationAddReasonEnum))]
        public object Item { get; set; }

        public Money PaidDebt { get; set; }

        public Money TotalDebt { get; set; }

        /// <summary>
        /// Both dates are written without a time part.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public DateTime DueDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public DateTime PaidDate { get; set; }

        public bool IsSumOfInstallments { get; set; }

        public PaidObligation() { }
    }
}
