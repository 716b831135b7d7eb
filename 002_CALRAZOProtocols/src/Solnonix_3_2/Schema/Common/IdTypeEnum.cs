/*
 * Id kinds: UserId (0, default), SystemId (1).
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
    [Serializable]
    public enum IdTypeEnum
    {
        UserId,
        SystemId,
    }
}
