/*
 * Numbered business sector categories, with zero meaning no sector has been chosen yet.
 */
namespace CALRAZO.Entity
{
    public enum Branch
    {
        NotSet = 0,

        Multimedia = 1,

        Finance = 2,

        OtherFinancialServices = 3,

        Utilities = 4,

        Transport = 5,

        HousingIndustry = 6,

        IndustryAndConstruction = 7,

        TradeAndServices = 8,

        Other = 9
    }
}
