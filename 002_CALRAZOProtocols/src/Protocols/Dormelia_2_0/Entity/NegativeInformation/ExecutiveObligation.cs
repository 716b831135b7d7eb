/*
 * Obligation with executive title fields, which CaseConverter fills by name from the Solnonix
 * executive obligation.
 */
namespace CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity.NegativeInformation
{
    public class ExecutiveObligation : Obligation
    {
        public string ExecutiveType { get; set; }

        public string Signature { get; set; }

        public string DecidingAuthority { get; set; }

        public System.DateTime ExecutiveObligationDate { get; set; }
    }
}
