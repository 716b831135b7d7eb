/*
 * Group of obligation updates. Each entry is written as a repeated Obligation element directly
 * inside the group.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	[XmlType(AnonymousType = true)]
	public class UpdateCaseObligations
	{
		[XmlElement("Obligation")]
		public UpdateObligation[] Obligation { get; set; }
	}
}
