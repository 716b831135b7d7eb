/*
 * Search criterion kinds numbered 0 (TaxId) to 9 (OtherThanTaxId) in declaration order.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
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
