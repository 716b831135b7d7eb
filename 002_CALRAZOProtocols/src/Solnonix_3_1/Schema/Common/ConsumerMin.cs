/*
 * Holds the smallest consumer identification: first name, surname, an identity number, and an
 * isPolishCitizen attribute that defaults to true.
 */
using FluentValidation;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	/// <remarks/>
	[Serializable]
	[XmlInclude(typeof(Consumer))]
	public class ConsumerMin
	{
		/// <summary>
		/// XmlSerializer needs this parameterless constructor.
		/// </summary>
		public ConsumerMin()
		{
			// A document without isPolishCitizen reads back as true, not as the bool default
			// false. A true value is left out when writing.
			this.IsPolishCitizen = true;
		}

		/// <remarks/>
		public string FirstName { get; set; }

		/// <remarks/>
		public string Surname { get; set; }

		/// <remarks/>
		public ConsumerIdentityNumber IdentityNumber { get; set; }

		/// <remarks/>
		[XmlAttribute("isPolishCitizen")]
		[DefaultValue(true)]
		public bool IsPolishCitizen { get; set; }
	}
}
