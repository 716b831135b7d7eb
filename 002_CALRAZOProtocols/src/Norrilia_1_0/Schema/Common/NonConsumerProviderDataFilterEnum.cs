/*
 * Provider data filter starting at 1, so the default zero names no member.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public enum NonConsumerProviderDataFilterEnum
    {
        All = 1,
        Selvimex = 2,
        Branch = 3,
    }
}
