/*
 * Consumer identity for paid obligations; it adds a second name to ConsumerMin.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;

	[Serializable()]
	public class PaidObligationConsumer : ConsumerMin
	{
		public string SecondName { get; set; }
	}
}
