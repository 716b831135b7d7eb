/*
 * Holds a typed free-form number written as text with a type attribute, for example <Custom
 * type="X">123</Custom>.
 */
using FluentValidation;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	/// <remarks/>
	[Serializable]
	public class CustomNumber
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor.
		/// </summary>
		public CustomNumber()
		{
		}

		/// <summary>
		/// Lets callers build a filled number in one step.
		/// </summary>
		public CustomNumber(string type, string value)
		{
			this.Type = type;
			this.Value = value;
		}

		/// <remarks/>
		[XmlAttribute("type")]
		public string Type { get; set; }

		/// <remarks/>
		[XmlText]
		public string Value { get; set; }
	}
}
