/*
 * Obligation kinds, twelve serializable members from Invoice (0) to ExecutionCosts (11). Values
 * come from declaration order, so a member added anywhere but the end renumbers those after it.
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
    [Serializable]
    public enum ObligationTypeEnum
    {
        /// <remarks/>
        Invoice,

        /// <remarks/>
        Bill,

        /// <remarks/>
        Contract,

        /// <remarks/>
        StipulatedPenalty,

        /// <remarks/>
        InterestNote,

        /// <remarks/>
        Bond,

        /// <remarks/>
        DebtAcknowledgment,

        /// <remarks/>
        Agreement,

        /// <remarks/>
        CourtDecision,

        /// <remarks/>
        WritOfExecution,

        /// <remarks/>
        LegalCosts,

        /// <remarks/>
        ExecutionCosts,
    }
}
