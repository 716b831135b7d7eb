using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_1_1.Schema.Output
{
    /// <summary>
    /// Has the same names in the same order as the Solnonix 1.2 list, so the numbers agree with that
    /// enum.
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
