using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_1_2.Schema
{
    /// <summary>
    /// Has the same twelve members in the same order as the Solnonix 1.1 list.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public enum ServiceResponseNames
    {
        UnsuspendCaseObligation,
        SuspendCaseObligation,
        UpdateCase,
        UnsuspendInformation,
        AddCase,
        AddInformation,
        RemoveInformation,
        UpdateInformation,
        RemoveCase,
        SuspendInformation,
        AddMonitorCondition,
        StopMonitorCondition
    }
}
