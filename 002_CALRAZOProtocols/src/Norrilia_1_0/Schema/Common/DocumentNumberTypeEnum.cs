/*
 * Kinds of identity document number, fixed at values zero through three.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public enum DocumentNumberTypeEnum
    {
        DrivingLicense = 0,
        IdCard = 1,
        Passport = 2,
        SocialInsurance = 3
    }
}
