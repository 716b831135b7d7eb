/*
 * Case listing request made of the inherited Pager plus a CaseFilter; XmlInclude registers
 * GetCasesResponse as a derived type.
 */
using CALRAZO.Protocols.Solnonix_3_2.Schema.Output;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(GetCasesResponse))]
	public class GetCases : GetInformationsBase
	{

		public CaseFilter Filter { get; set; }
	}
}
