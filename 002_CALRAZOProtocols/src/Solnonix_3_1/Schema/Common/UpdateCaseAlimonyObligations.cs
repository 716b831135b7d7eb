/*
 * Group of alimony obligation updates. Each entry is written as a repeated AlimonyObligation
 * element directly inside the group.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	[XmlType(AnonymousType = true)]
	public class UpdateCaseAlimonyObligations
	{
		[XmlElement("AlimonyObligation")]
		public UpdateAlimonyObligation[] AlimonyObligation { get; set; }
	}
}
