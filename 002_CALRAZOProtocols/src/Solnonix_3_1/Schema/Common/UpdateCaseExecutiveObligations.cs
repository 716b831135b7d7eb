/*
 * Group of executive obligation updates. Each entry is written as a repeated ExecutiveObligation
 * element directly inside the group.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	[XmlType(AnonymousType = true)]
	public class UpdateCaseExecutiveObligations
	{
		[XmlElement("ExecutiveObligation")]
		public UpdateExecutiveObligation[] ExecutiveObligation { get; set; }
	}
}
