using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public enum ShowProviderEnum
    {
        /// <summary>
        /// Selvimex is 1 here but 2 in NonConsumerProviderDataFilterEnum, so the numeric values are not
        /// interchangeable.
        /// </summary>
        All = 0,
        Selvimex = 1,
        Sector = 2
    }
}
