/*
 * Names the kinds of management order, eleven members valued 0 (GetMonitorConditions) to 10
 * (CheckEvents) in declaration order.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_2_1.Schema.Common
{
    /// <summary>
    /// IncludeInSchema = false keeps this enum out of XML schemas exported from the serializable
    /// types, while XmlSerializer still writes its members by name.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public enum ManagementOrderChoiceType
    {
        /// <remarks/>
        GetMonitorConditions,

        /// <remarks/>
        ProcessSnapshot,

        /// <remarks/>
        GetDisclosureReports,

        /// <remarks/>
        ChangeCaseOwner,

        /// <remarks/>
        ChangeInformationOwner,

        /// <remarks/>
        GetInformations,

        /// <remarks/>
        GetDisclosureReport,

        /// <remarks/>
        GetCaseValidationEvents,

        /// <remarks/>
        GetInformationValidationEvents,

        /// <remarks/>
        GetCases,

        /// <remarks/>
        CheckEvents
    }
}
