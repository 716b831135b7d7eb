using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Common
{
    /// <remarks/>
    [Serializable]
    [XmlType(IncludeInSchema = false)]
    public enum ConsumerNumberSearchType
    {
        /// <remarks/>
        NonPolishNumber,

        /// <remarks/>
        Pesel,
    }
}
