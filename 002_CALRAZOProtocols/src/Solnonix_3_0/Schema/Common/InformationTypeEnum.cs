/*
 * Serializable information kinds: Case is 0 and the default, ObligationInformation is 1.
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Common
{
    [Serializable]
    public enum InformationTypeEnum
    {
        /// <remarks/>
        Case,

        /// <remarks/>
        ObligationInformation,
    }
}
