/*
 * Report record whose child elements give its number, creation time, search criterion, requester
 * and whether the debt was exceeded.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;

    [Serializable]
    public class DebtExceedReport
    {
        public string Number { get; set; }

        public DateTime Created { get; set; }

        public SearchCriterion SearchCriterion { get; set; }

        public Requester Requester { get; set; }

        public bool IsDebtExceeded { get; set; }
    }
}
