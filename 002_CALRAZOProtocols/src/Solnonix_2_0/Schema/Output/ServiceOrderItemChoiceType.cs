/*
 * Sixteen Solnonix 2.0 service order kinds, 0 to 15. Besides the twelve 1.x service response
 * names, it has RemoveMonitorCondition, UnsuspendCase, SuspendCase and UpdateMonitorCondition.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_2_0.Schema.Output
{
    [XmlType(IncludeInSchema = false)]
    public enum ServiceOrderItemChoiceType
    {
        UnsuspendCaseObligation,
        AddMonitorCondition,
        RemoveMonitorCondition,
        SuspendCaseObligation,
        StopMonitorCondition,
        UnsuspendCase,
        UnsuspendInformation,
        /// <summary>
        /// AddCase is 7 here but 4 in the 1.x ServiceResponseNames, so convert between them by
        /// name.
        /// </summary>
        AddCase,
        AddInformation,
        RemoveInformation,
        UpdateInformation,
        RemoveCase,
        SuspendCase,
        UpdateCase,
        SuspendInformation,
        UpdateMonitorCondition
    }
}
