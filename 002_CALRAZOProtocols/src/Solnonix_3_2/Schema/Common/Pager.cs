/*
 * Paging window given as a start index and a count, both held as strings.
 */
using System.ComponentModel;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class Pager
	{
		public const string MAX = "max";

		public Pager()
		{
			// A Count of 100 matches DefaultValue and is left out; StartIndex has no default and
			// is always written.
			this.StartIndex = "0";
			this.Count = "100";
		}

		[System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
		public string StartIndex { get; set; }

		[DefaultValue("100")]
		public string Count { get; set; }
	}
}
