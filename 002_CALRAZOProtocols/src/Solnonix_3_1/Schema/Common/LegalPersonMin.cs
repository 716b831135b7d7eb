/*
 * Minimal legal person identity: a name, a non-consumer identity number and a seat address.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;

	[Serializable()]
	public class LegalPersonMin
	{
		public string Name { get; set; }
		public NonConsumerIdentityNumber IdentityNumber { get; set; }
		public Address SeatAddress { get; set; }
    }
}
