/*
 * Response outcome; Success is 0, so an unset value reads as Success.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [Serializable]
    public enum ResponseStatusEnum
    {
        Success,
        Fail
    }
}
