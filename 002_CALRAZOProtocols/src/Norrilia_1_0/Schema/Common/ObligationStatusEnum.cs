/*
 * Obligation lifecycle states from New (0) through Ended (8), numbered in declaration order.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public enum ObligationStatusEnum
    {
        New = 0,
        Overdue,
        InReminderStage,
        ReadyForVindication,
        InArbitrationStage,
        InVindicationStage,
        Paid,
        Canceled,
        Ended
    }
}
