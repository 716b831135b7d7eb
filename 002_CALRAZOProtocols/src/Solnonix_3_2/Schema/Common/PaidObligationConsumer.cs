/*
 * Consumer in paid-obligation messages: the minimal consumer plus a second name, an address and a
 * mailing address.
 */
using System;
using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class PaidObligationConsumer : ConsumerMin
	{
		public string SecondName { get; set; }

		public Address Address { get; set; }
		
		public Address MailingAddress { get; set; }
	}
}
