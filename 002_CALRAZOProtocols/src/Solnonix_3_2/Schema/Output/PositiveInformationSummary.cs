/*
 * Summarises positive payment information as plain numeric elements. The counts and averages are
 * value types without switches, so they are always written.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [XmlType(AnonymousType = true)]
    public partial class PositiveInformationSummary
    {
        public int ProvidersCount { get; set; }

        public int PaidObligationsCount { get; set; }

        public decimal AveragePaidDebt { get; set; }

        public int AveragePaymentTimeInDays { get; set; }

        public decimal SumPaidDebt { get; set; }

        /// <summary>
        /// SumPaidDebt is written only when this is true, and it is not derived from the amount.
        /// The serializer sets it when the element is read.
        /// </summary>
        [XmlIgnore]
        public bool SumPaidDebtSpecified { get; set; }
    }
}
