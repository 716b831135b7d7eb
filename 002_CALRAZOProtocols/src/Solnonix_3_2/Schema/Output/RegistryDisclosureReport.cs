/*
 * Full disclosure report: number, creation time, search criterion, requester, two summaries and
 * the report body. Created has no date-only type, so it is written as xs:dateTime with its time
 * part.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class RegistryDisclosureReport
    {
        public string Number { get; set; }

        public System.DateTime Created { get; set; }

        public SearchCriterion SearchCriterion { get; set; }

        public DisclosureReportRequester Requester { get; set; }

        public Summary Summary { get; set; }

        public PositiveInformationSummary PositiveInformationSummary { get; set; }

        public Report Report { get; set; }
    }
}
