/*
 * Serializable information kinds valued by declaration order: Case 0, ObligationInformation 1,
 * PaidObligationInformation 2, PaidObligationCase 3, DocumentInformation 4.
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
    [Serializable]
    public enum InformationTypeEnum
    {
        /// <remarks/>
        Case,

        /// <remarks/>
        ObligationInformation,

        /// <remarks/>
        PaidObligationInformation,

        /// <remarks/>
        PaidObligationCase,

        /// <remarks/>
        DocumentInformation,
    }
}
