/*
 * Case query request made of the inherited Pager and a CaseFilter. XmlInclude admits the response
 * subtype.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	[XmlInclude(typeof(Schema.Output.GetCasesResponse))]
	public class GetCases : GetInformationsBase
	{
		public CaseFilter Filter { get; set; }
	}
}
