/*
 * Base of the information requests that gives each of them a Pager; XmlInclude registers GetCases
 * and GetMonitorConditions.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(GetCases))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(GetMonitorConditions))]
	public class GetInformationsBase
	{

		public Pager Pager { get; set; }
	}
}
