/*
 * An Obligation subtype that adds an AsFor date and a flag marking whether it is set.
 */
namespace CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity.NegativeInformation
{
    public class SubstituteCareObligation : Obligation
    {
        public System.DateTime AsFor { get; set; }

        public bool AsForSpecified { get; set; }
    }
}
