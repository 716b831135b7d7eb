/*
 * Serializable address kinds; Regular is zero, the default.
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Common
{
    [Serializable]
    public enum AddressTypeEnum
    {
        /// <remarks/>
        Regular,

        /// <remarks/>
        Registered,
    }
}
