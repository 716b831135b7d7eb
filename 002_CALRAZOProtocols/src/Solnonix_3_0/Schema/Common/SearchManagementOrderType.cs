using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Common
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

        /// <remarks/>
        SearchRegistry,
    }
}
