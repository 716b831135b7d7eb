/*
 * Removal reasons, with None as the zero default, then Cession and Other.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public enum RemoveReasonEnum
    {
        None = 0,
        Cession = 1,
        Other = 2
    }
}
