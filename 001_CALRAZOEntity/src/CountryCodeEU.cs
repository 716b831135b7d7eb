/*
 * Two-letter country codes numbered 0 to 26; CZ comes before CY, so numeric order is not strictly
 * alphabetical.
 */
namespace CALRAZO.Entity
{
    public enum CountryCodeEU
    {
        /// <summary>
        /// There is no NotSet member, so an unassigned value of this type reads as AT.
        /// </summary>
        AT = 0,
        BE = 1,
        BG = 2,
        CZ = 3,
        CY = 4,
        DE = 5,
        DK = 6,
        EE = 7,
        ES = 8,
        FI = 9,
        FR = 10,
        GB = 11,
        GR = 12,
        HU = 13,
        IE = 14,
        IT = 15,
        LT = 16,
        LU = 17,
        LV = 18,
        MT = 19,
        NL = 20,
        PL = 21,
        PT = 22,
        RO = 23,
        SE = 24,
        SI = 25,
        SK = 26
    }
}
