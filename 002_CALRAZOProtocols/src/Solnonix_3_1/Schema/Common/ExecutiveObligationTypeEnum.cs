/*
 * Serializable executive title kinds, Sentence (0) through AgreementBeforeMediator (6); values
 * follow declaration order, so reordering changes them.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum ExecutiveObligationTypeEnum
    {
        Sentence,
        OrderToPay,
        BankEnforceableTitle,
        NotarialDeed,
        CaseOfTheArbitralTribunal,
        CourtOfArbitrationSettlement,
        AgreementBeforeMediator,
    }
}
