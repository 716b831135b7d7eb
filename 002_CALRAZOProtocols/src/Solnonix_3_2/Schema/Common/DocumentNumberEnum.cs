/*
 * Document kinds for identity numbers, DrivingLicense (0) to SocialInsurance (3).
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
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
