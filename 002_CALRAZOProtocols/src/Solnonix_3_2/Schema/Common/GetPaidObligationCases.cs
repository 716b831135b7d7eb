/*
 * Paid-obligation case listing request that adds nothing to the inherited Pager; XmlInclude
 * registers its response type.
 */
using CALRAZO.Protocols.Solnonix_3_2.Schema.Output;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(GetPaidObligationCasesResponse))]
	public class GetPaidObligationCases : GetInformationsBase
	{
	}
}
