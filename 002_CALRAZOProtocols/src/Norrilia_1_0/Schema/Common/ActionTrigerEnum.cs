/*
 * Marks whether an action was started automatically (0) or manually (1).
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public enum ActionTrigerEnum
    {
        Auto = 0,
        Manual = 1
    }
}
