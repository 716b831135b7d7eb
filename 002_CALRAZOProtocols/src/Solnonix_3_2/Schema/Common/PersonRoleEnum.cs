using System;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
    /// <summary>
    /// The Polish summaries name each role. Serialization uses the English member names.
    /// </summary>
    [Serializable]
    public enum PersonRoleEnum
    {
        /// <summary>
        /// Członek Zarządu
        /// </summary>
        BoardMember,

        /// <summary>
        /// Wspólnik
        /// </summary>
        Partner,

        /// <summary>
        /// Pełnomocnik
        /// </summary>
        Proxy,
    }
}
