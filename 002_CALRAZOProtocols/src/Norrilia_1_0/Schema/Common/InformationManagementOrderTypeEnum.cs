/*
 * Order kinds for adding, updating, getting and removing information; IncludeInSchema false keeps
 * this enum out of generated XML schemas.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    [XmlType(IncludeInSchema = false)]
    public enum InformationManagementOrderTypeEnum
    {
        AddInformation = 0,
        UpdateInformation = 1,
        GetInformation = 2,
        RemoveInformation = 3,
    }
}
