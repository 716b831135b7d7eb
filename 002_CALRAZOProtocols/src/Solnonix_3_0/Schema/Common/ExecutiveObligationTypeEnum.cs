/*
 * Executive obligation title kinds, serializable, valued 0 (Sentence) to 6
 * (AgreementBeforeMediator) by declaration order; inserting a member shifts later values.
 */
namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Common
{
    using System.Xml.Serialization;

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
