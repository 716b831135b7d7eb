/*
 * Disclosure report record: number, creation time, search criterion and requester, followed by a
 * summary, a positive information summary and the report body.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;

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
