/*
 * Debtor identifier kinds as distinct powers of two, with TaxId added at 64.
 */
namespace CALRAZO.Entity
{
	public enum DebtorIdType
	{
		NotSet = 0,
		Other = 1,
		Pesel = 2,
		Passport = 4,
		IdCard = 8,		
        DrivingLicense = 16,
        SocialInsurance = 32,
		TaxId       = 64
	}
}
