/*
 * Identity number kinds as powers of two; TaxId takes 2, so Pesel and later values sit one bit
 * higher than in DebtorIdType.
 */
namespace CALRAZO.Entity
{
    public enum IdentityDocumentNumberType
    {
        NotSet = 0,
        Other = 1,
        TaxId = 2,
        Pesel = 4,
        Passport = 8,
        IdCard = 16,
        DrivingLicense = 32,
        SocialInsurance = 64
    }
}
