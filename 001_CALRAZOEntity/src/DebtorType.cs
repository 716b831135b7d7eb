/*
 * Debtor categories; non-zero values are distinct powers of two, and zero means unset.
 */
namespace CALRAZO.Entity
{
	public enum DebtorType
	{
		NotSet = 0,
		LegalPerson = 1,
		Consumer = 2,
		Entrepreneur = 4
	}
}
