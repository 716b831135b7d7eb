/*
 * Names the kinds of service order, twenty members over cases, case obligations, information and
 * monitor conditions, valued 0 (UnsuspendCaseObligation) to 19 (SendNotification).
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_2_1.Schema.Common
{
    /// <summary>
    /// IncludeInSchema = false leaves the enum out of exported XML schemas; adding a member
    /// mid-list shifts later implicit values, e.g. one inserted before AddCase moves it from 7 to
    /// 8.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public enum ServiceOrderChoiceType
    {
        /// <remarks/>
        UnsuspendCaseObligation,

        /// <remarks/>
        AddMonitorCondition,

        /// <remarks/>
        RemoveMonitorCondition,

        /// <remarks/>
        SuspendCaseObligation,

        /// <remarks/>
        StopMonitorCondition,

        /// <remarks/>
        UnsuspendCase,

        /// <remarks/>
        UnsuspendInformation,

        /// <remarks/>
        AddCase,

        /// <remarks/>
        AddCaseObligation,

        /// <remarks/>
        UpdateCaseObligation,

        /// <remarks/>
        RemoveCaseObligation,

        /// <remarks/>
        AddInformation,

        /// <remarks/>
        RemoveInformation,

        /// <remarks/>
        UpdateInformation,

        /// <remarks/>
        RemoveCase,

        /// <remarks/>
        SuspendCase,

        /// <remarks/>
        UpdateCase,

        /// <remarks/>
        SuspendInformation,

        /// <remarks/>
        UpdateMonitorCondition,

        /// <remarks/>
        SendNotification
    }
}
