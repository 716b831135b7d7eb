/*
 * Search criterion kinds, 0 (TaxId) to 9 (OtherThanTaxId), by declaration order.
 */
namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Output
{
    public enum SearchCriterionTypeEnum
    {
        TaxId,

        Pesel,

        Name,

        Passport,

        IdCard,

        DrivingLicense,

        SocialInsurance,

        Other,

        OtherThanPesel,

        OtherThanTaxId
    }
}
