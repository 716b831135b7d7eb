/*
 * Names every column kind a record can carry: operation and information type, debtor, obligation,
 * notification and executive-obligation fields, then system ids and an error description. No
 * values are given, so each member's number is its position from zero, and inserting a member
 * shifts the numbers of every later one.
 */
namespace CALRAZO.Protocols.Dormelia_2_0.Entity
{
    public enum ColumnTypeEnum
    {
        OperationType,
        InformationType,
        CaseId,
        Name,
        Nip,
        Regon,
        Selvimex,
        RegistrationNumber,
        RegistryName,
        /// <summary>
        /// Seat, residence and notification addresses are each split into four numbered members,
        /// kept in order 1 to 4.
        /// </summary>
        SeatAddress1,
        SeatAddress2,
        SeatAddress3,
        SeatAddress4,
        FirstName,
        SecondName,
        Surname,
        Citizenship,
        Address1,
        Address2,
        Address3,
        Address4,
        Birthday,
        Pesel,
        IdentityCardType,
        IdentityCardSeries,
        IdentityCardNumber,
        Id,
        Title,
        Debt,
        Arrears,
        Currency,
        PaymentDate,
        Objections,
        Proceedings,
        Callsent,
        SuspendCaseObligationDate,
        NotifyDebtor,
        NotifyAddress1,
        NotifyAddress2,
        NotifyAddress3,
        NotifyAddress4,
        ExecutiveObligationSignature,
        ExecutiveObligationDate,
        ExecutiveObligationDecidingAuthority,
        CaseSystemId,
        ObligationSystemId,
        ErrorDescription
    }
}
