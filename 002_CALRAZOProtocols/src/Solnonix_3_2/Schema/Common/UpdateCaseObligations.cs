/*
 * Obligation group whose UpdateObligation array is written as repeated Obligation children
 * directly under the group element.
 */
using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_2.Schema.Input;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class UpdateCaseObligations
	{
		[System.Xml.Serialization.XmlElementAttribute("Obligation")]
		public UpdateObligation[] Obligation { get; set; }
	}
}
