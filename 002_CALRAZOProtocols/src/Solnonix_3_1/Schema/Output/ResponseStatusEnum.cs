/*
 * Response status; unset means Success (0), Fail is 1.
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    public enum ResponseStatusEnum
    {
        Success,
        Fail,
    }
}
