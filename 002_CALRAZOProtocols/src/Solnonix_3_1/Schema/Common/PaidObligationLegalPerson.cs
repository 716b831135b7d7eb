/*
 * Legal person for paid obligations, with exactly the fields of LegalPersonMin.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;

	[Serializable()]
	public class PaidObligationLegalPerson : LegalPersonMin
	{
	}
}
