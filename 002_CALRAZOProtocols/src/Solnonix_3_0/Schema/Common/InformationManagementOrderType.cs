/*
 * Information management order kinds, eleven members valued 0 (AddInformation) to 10
 * (UpdateInformation); IncludeInSchema = false keeps the enum out of exported XML schemas.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Common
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
