/*
 * Incognito search order kinds, four members valued 0 to 3, serializable and excluded from
 * exported XML schemas.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
    /// <remarks/>
    [Serializable]
    [XmlType(IncludeInSchema = false)]
    public enum IncognitoSearchManagementOrderType
    {
        IncognitoSearchConsumer,
        IncognitoSearchNonConsumer,
        IncognitoSearchRegistryReportConsumer,
        IncognitoSearchRegistryReportNonConsumer,
    }
}
