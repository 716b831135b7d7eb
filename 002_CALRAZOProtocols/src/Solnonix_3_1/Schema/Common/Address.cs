/*
 * Models a postal address as repeated Line elements plus a countryCode attribute that defaults to
 * PL. XmlInclude lets a NotificationAddress appear where an Address is declared.
 */
using FluentValidation;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	/// <remarks/>
	[Serializable]
	[XmlInclude(typeof(NotificationAddress))]
	public class Address
	{
		/// <summary>
		/// Every new or deserialized Address starts with countryCode PL.
		/// </summary>
		public Address()
		{
			// An address read without a countryCode keeps PL. Writing PL leaves the attribute out.
			this.CountryCode = PolishCountryCode;
		}

		/// <summary>
		/// A const is used because the DefaultValue attribute argument must be a compile-time
		/// constant, so the constructor and the attribute share this one value.
		/// </summary>
		public const string PolishCountryCode = "PL";

		/// <remarks/>
		[XmlElement("Line")]
		public string[] Line { get; set; }

		/// <remarks/>
		[XmlAttribute("countryCode")]
		[DefaultValue(Address.PolishCountryCode)]
		public string CountryCode { get; set; }
	}
}
