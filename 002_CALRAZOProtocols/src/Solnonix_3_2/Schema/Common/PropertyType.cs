/*
 * Name-value pair written as element text, with the name in a name attribute.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class PropertyType
	{

		[System.Xml.Serialization.XmlAttributeAttribute("name")]
		public string Name { get; set; }

		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value { get; set; }
	}

}
