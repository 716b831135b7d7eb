using System;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    /// <remarks/>
    [Serializable]
    public enum SearchManagementOrderResponseTypeEnum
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
