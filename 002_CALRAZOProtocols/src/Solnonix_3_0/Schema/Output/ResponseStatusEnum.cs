/*
 * Response outcome; Success is 0, so an unset status reads Success.
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Output
{
    [Serializable]
    public enum ResponseStatusEnum
    {
        Success,
        Fail,
    }
}
