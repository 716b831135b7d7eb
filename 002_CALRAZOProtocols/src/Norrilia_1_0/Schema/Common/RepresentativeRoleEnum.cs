/*
 * Roles a representative can hold, numbered zero to three as declared.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public enum RepresentativeRoleEnum
    {
        Partner = 0,
        Proxy = 1,
        Representative = 2,
        BoardMember = 3
    }
}
