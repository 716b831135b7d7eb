/*
 * Debtor type CaseConverter uses when the Solnonix debtor isn't a LegalPersonType.
 */
namespace CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity.NegativeInformation
{
    public class Consumer : Debtor
    {
    }
}
