/*
 * Id kinds: UserId is 0 and the default, SystemId is 1.
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Common
{
    [Serializable]
    public enum IdTypeEnum
    {
        UserId,
        SystemId,
    }
}
