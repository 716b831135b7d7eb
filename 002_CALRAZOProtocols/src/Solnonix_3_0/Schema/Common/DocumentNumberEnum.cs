/*
 * Document number kinds, 0 (DrivingLicense) to 3 (SocialInsurance).
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Common
{
    [Serializable]
    public enum DocumentNumberEnum
    {
        DrivingLicense,
        IdCard,
        Passport,
        SocialInsurance,
    }
}
