/*
 * Paid-obligation legal person that adds nothing to LegalPersonMin.
 */
using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class PaidObligationLegalPerson : LegalPersonMin
	{
	}
}
