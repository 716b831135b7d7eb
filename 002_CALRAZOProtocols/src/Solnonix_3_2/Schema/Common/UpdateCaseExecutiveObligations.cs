/*
 * Executive obligation group whose array is written as repeated ExecutiveObligation children with
 * no extra wrapper.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class UpdateCaseExecutiveObligations
	{
		[System.Xml.Serialization.XmlElementAttribute("ExecutiveObligation")]
		public UpdateExecutiveObligation[] ExecutiveObligation { get; set; }
	}
}
