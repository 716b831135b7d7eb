/*
 * Holds one information query. A GetCases value is written as Cases, and a GetPaidObligationCases
 * value is written as PaidObligationCases.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	public class GetInformations
	{
		[XmlElement("Cases", typeof(GetCases))]
		[XmlElement("PaidObligationCases", typeof(GetPaidObligationCases))]
		public object Item { get; set; }
	}
}
