/*
 * Paging window for queries, with a start index and a count.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable()]
	public class Pager
	{
		public const string MAX = "max";
		public Pager() 
		{
			// StartIndex starts at 0 and Count at 100. While Count equals its DefaultValue of 100,
			// it is left out of the XML.
			StartIndex = "0";
			Count = "100";
		}

		[XmlElement(DataType = "nonNegativeInteger")]
		public string StartIndex { get; set; }
		[DefaultValue("100")]
		public string Count { get; set; }
	}
}
