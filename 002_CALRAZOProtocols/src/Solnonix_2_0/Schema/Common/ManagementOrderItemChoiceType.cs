/*
 * Nine Solnonix 2.0 management order kinds, numbered 0 to 8. ChangeCaseOwner is 2 here but 0 in
 * the 1.x ManagementOrderKind. Every name also appears in OperationTypeEnum with a different
 * value, for example GetCases is 8 here and 10 there, so map between them by name.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_2_0.Schema.Common
{
    [XmlType(IncludeInSchema = false)]
    public enum ManagementOrderItemChoiceType
    {
        /// <remarks/>
        GetMonitorConditions,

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
    }
}
