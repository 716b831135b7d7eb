/*
 * Kinds of enforceable obligation titles; Other is zero and so the default, and the rest are
 * distinct powers of two.
 */
namespace CALRAZO.Entity
{
    public enum ExecutiveObligationType
    {
        Other = 0,
        Sentence = 1,
        OrderToPay = 2,
        BankEnforceableTitle = 4,
        NotarialDeed = 8,
        CaseOfTheArbitralTribunal=16,
        CourtOfArbitrationSettlement=32,
        AgreementBeforeMediator = 64
    }
}
