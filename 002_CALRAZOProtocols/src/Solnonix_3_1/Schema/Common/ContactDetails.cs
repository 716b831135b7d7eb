using FluentValidation;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	/// <remarks/>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class ContactDetails
	{
		/// <remarks/>
		public string FullName { get; set; }

		/// <remarks/>
		public string Role { get; set; }

		/// <remarks/>
		public string PhoneNumber { get; set; }

		/// <remarks/>
		public string Email { get; set; }

	}
}
