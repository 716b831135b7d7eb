/*
 * Plain serializable report record with no XML attributes, so each property becomes a child
 * element of the same name in declaration order.
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    public class DisclosureReport
    {
        public string Number { get; set; }
        public DateTime Created { get; set; }
        public SearchCriterion SearchCriterion { get; set; }
        public Requester Requester { get; set; }
        public Summary Summary { get; set; }
        public PositiveInformationSummary PositiveInformationSummary { get; set; }
        public Report Report { get; set; }
    }
}
