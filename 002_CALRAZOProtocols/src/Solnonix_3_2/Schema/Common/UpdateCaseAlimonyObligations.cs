/*
 * Alimony obligation group whose array is written as repeated AlimonyObligation children directly
 * under the group element.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class UpdateCaseAlimonyObligations
	{
		[System.Xml.Serialization.XmlElementAttribute("AlimonyObligation")]
		public UpdateAlimonyObligation[] AlimonyObligation { get; set; }
	}
}
