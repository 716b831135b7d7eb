/*
 * Document number kinds as powers of two; Passport is 2 here but 4 in ConsumerDocumentNumberType.
 */
namespace CALRAZO.Entity
{
	public enum DocumentNumberType
	{
		NotSet = 0,
		Other = 1,
		Passport = 2,
		IdCard = 4,
        DrivingLicense = 8,
        SocialInsurance = 16
    }
}
