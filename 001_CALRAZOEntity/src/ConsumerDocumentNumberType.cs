/*
 * Consumer document number kinds; each value after NotSet is a distinct power of two.
 */
namespace CALRAZO.Entity
{
	public enum ConsumerDocumentNumberType
	{
		NotSet = 0,
		Other = 1,
		Pesel = 2,
		Passport = 4,
		IdCard = 8,
        DrivingLicense = 16,
        SocialInsurance = 32
    }
}
