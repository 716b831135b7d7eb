/*
 * Short form of a disclosure report: number, creation time, criterion, requester, and a flag for
 * whether obligation information exists, without the summaries or body.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class SimpleDisclosureReport
    {
        public string Number { get; set; }

        public System.DateTime Created { get; set; }

        public SearchCriterion SearchCriterion { get; set; }

        public DisclosureReportRequester Requester { get; set; }

        public bool ObligationsInformationsExists { get; set; }
    }
}
