/*
 * Paged query for paid obligation cases. It adds no filter, only the inherited Pager.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	[XmlInclude(typeof(Schema.Output.GetPaidObligationCasesResponse))]
	public class GetPaidObligationCases : GetInformationsBase
	{
	}
}
