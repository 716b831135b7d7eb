/*
 * Which providers to show; All is 0 and the default, Sector is 2.
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
    [Serializable]
    public enum ShowProviderEnum
    {
        /// <remarks/>
        All,
        
        /// <remarks/>
        Selvimex,

        /// <remarks/>
        Sector
    }
}
