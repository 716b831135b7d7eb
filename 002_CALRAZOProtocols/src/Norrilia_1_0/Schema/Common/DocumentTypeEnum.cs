/*
 * Document kinds valued 1 and 3; no member has 0 or 2.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public enum DocumentTypeEnum
    {
        Invoice = 1,
        Bill = 3
    }
}
