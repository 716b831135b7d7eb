/*
 * Paid obligation record with a reason, paid and total amounts, due and paid dates, and an
 * installment flag.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	[XmlType(AnonymousType=false)]
	public class PaidObligation
	{
		/// <summary>
		/// A string Item is written as OtherReason, and a PaidObligationAddReasonEnum value is
		/// written as Reason.
		/// </summary>
		[XmlElement("OtherReason", typeof(string))]
		[XmlElement("Reason", typeof(PaidObligationAddReasonEnum))]
		public object Item { get; set; }
		public Money PaidDebt { get; set; }
		public Money TotalDebt { get; set; }
		[XmlElement(DataType = "date")]
		public DateTime DueDate { get; set; }
		[XmlElement(DataType = "date")]
		public DateTime PaidDate { get; set; }
		public bool IsSumOfInstallments { get; set; }
	}
}
