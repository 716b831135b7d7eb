/*
 * Minimal legal person data: name, non-consumer identity number and seat address.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class LegalPersonMin
	{

		public string Name { get; set; }

		public NonConsumerIdentityNumber IdentityNumber { get; set; }

		public Address SeatAddress { get; set; }

	}
}
