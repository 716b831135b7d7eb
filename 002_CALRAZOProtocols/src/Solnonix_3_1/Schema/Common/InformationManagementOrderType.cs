/*
 * Information management order kinds: eleven members, AddInformation (0) to UpdateInformation
 * (10), marked serializable and left out of exported XML schemas.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
    /// <remarks/>
    [Serializable]
    [XmlType(IncludeInSchema = false)]
    public enum InformationManagementOrderType
    {
        AddInformation,
        ChangeInformationOwner,
        GetInformation,
        GetInformationsVerificationEvents,
        GetInformations,
        ProcessSnapshot,
        RemoveInformation,
        SendNotification,
        SuspendInformation,
        UnsuspendInformation,
        UpdateInformation,
    }
}
