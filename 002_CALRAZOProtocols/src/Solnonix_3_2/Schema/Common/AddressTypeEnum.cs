/*
 * Address kinds; Regular (0) is what an unset field holds.
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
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
