/*
 * Paid obligation record: a reason choice, paid and total debt, due and paid dates, and a flag for
 * a sum of instalments.
 */
using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_2.Schema.Input;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = false)]
	public class PaidObligation
	{

		/// <summary>
		/// A string is written as OtherReason and a PaidObligationAddReasonEnum as Reason.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("OtherReason", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("Reason", typeof(PaidObligationAddReasonEnum))]
		public object Item { get; set; }

		public Money PaidDebt { get; set; }

		public Money TotalDebt { get; set; }

		/// <summary>
		/// Neither date has a Specified partner, so both are always written, including when unset.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public DateTime DueDate { get; set; }

		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public DateTime PaidDate { get; set; }

		public bool IsSumOfInstallments { get; set; }
	}
}
