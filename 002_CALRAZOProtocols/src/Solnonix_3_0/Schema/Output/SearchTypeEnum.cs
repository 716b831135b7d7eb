/*
 * Search kinds: RegularSearch is 0 and the default, SelfSearch is 1.
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Output
{
    /// <remarks/>
    [Serializable]
    public enum SearchTypeEnum {
        RegularSearch,
        SelfSearch
    }
}
