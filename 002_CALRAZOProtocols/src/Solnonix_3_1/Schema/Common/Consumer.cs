/*
 * Extends the minimal consumer with a second name, a residential address, a mailing address and an
 * identity document number. ConsumerMin's XmlInclude lets this type stand where ConsumerMin is
 * declared.
 */
using FluentValidation;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	/// <remarks/>
	[Serializable]
	public class Consumer : ConsumerMin
	{
		/// <summary>
		/// The ConsumerMin constructor runs first and also sets IsPolishCitizen.
		/// </summary>
		public Consumer()
		{
			// Either way, a Consumer starts with IsPolishCitizen true, matching the inherited
			// DefaultValue(true).
			this.IsPolishCitizen = true;
		}

		/// <remarks/>
		public string SecondName { get; set; }

		/// <remarks/>
		public Address Address { get; set; }

		/// <remarks/>
		public Address MailingAddress { get; set; }

		/// <remarks/>
		public DocumentNumber DocumentNumber { get; set; }
	}
}
