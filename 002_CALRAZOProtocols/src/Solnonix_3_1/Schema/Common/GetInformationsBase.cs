/*
 * Base for paged information queries, carrying the Pager. XmlInclude lets GetCases and
 * GetMonitorConditions stand in for it.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	[XmlInclude(typeof(GetCases))]
	[XmlInclude(typeof(GetMonitorConditions))]
	public class GetInformationsBase
	{
		public Pager Pager { get; set; }
	}
}
