using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
    /// <remarks/>
    [Serializable]
    [XmlType(IncludeInSchema = false)]
    public enum SearchManagementOrderType
    {
        /// <remarks/>
        GetDisclosureReport,

        /// <remarks/>
        GetDisclosureReports,

        /// <remarks/>
        SearchConsumer,

        /// <remarks/>
        SearchDocument,

        /// <remarks/>
        SearchMe,

        /// <remarks/>
        SearchNonConsumer,
    }
}
