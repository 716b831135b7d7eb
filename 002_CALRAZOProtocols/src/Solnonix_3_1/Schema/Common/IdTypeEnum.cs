/*
 * Id kinds; default zero is UserId, one is SystemId.
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
    [Serializable]
    public enum IdTypeEnum
    {
        UserId,
        SystemId,
    }
}
