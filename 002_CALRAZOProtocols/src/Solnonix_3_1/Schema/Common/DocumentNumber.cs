/*
 * A document number is either a Custom typed number or a Number element. The Number element pairs
 * a DocumentNumberEnum type attribute with its text value. The element name that is read decides
 * which class fills Item.
 */
using FluentValidation;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	/// <remarks/>
	[Serializable]
	public class DocumentNumber
	{
		/// <remarks/>
		[XmlElement("Custom", typeof(CustomNumber))]
		[XmlElement("Number", typeof(DocumentNumberTypeNumber))]
		public object Item { get; set; }
	}

	/// <remarks/>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class DocumentNumberTypeNumber
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor.
		/// </summary>
		public DocumentNumberTypeNumber()
		{
		}

		/// <summary>
		/// Builds a number with its enum type and text value set in one step.
		/// </summary>
		public DocumentNumberTypeNumber(DocumentNumberEnum type, string value)
		{
			this.Type = type;
			this.Value = value;
		}

		/// <remarks/>
		[XmlAttribute("type")]
		public DocumentNumberEnum Type { get; set; }

		/// <remarks/>
		[XmlText]
		public string Value { get; set; }
	}
}
