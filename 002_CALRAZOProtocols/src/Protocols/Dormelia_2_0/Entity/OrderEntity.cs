/*
 * Holds one Dormelia 2.0 input line as raw text, with one trimmed string per column. Reader.Parse
 * fills each property through reflection. It parses the property's name as a ColumnTypeEnum member
 * and takes the column that ColumnInfoCollection.GetColumnOrder gives it, counted after the first
 * startColumn columns are dropped. A column past the end of the line stays null. No value is
 * converted or checked here, so dates, amounts and flags are still strings.
 */
namespace CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity
{
    /// <summary>
    /// The values of one input line, one property for each column, named as its ColumnTypeEnum
    /// member. A column that the line doesn't reach is null.
    /// </summary>
    public class OrderEntity
    {
        /// <summary>
        /// Every property needs a ColumnTypeEnum member of exactly the same name, or Enum.Parse in
        /// Reader.Parse throws for every line.
        /// </summary>
        public string OperationType { get; set; }

        public string InformationType { get; set; }

        public string CaseId { get; set; }

        public string Name { get; set; }

        public string Nip { get; set; }

        public string Regon { get; set; }

        public string Selvimex { get; set; }

        public string RegistrationNumber { get; set; }

        public string RegistryName { get; set; }

        public string SeatAddress1 { get; set; }

        public string SeatAddress2 { get; set; }

        public string SeatAddress3 { get; set; }

        public string SeatAddress4 { get; set; }

        public string FirstName { get; set; }

        public string SecondName { get; set; }

        public string Surname { get; set; }

        public string Citizenship { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string Address4 { get; set; }

        /// <summary>
        /// Still unparsed text, unlike Debtor.Birthday, which is a DateTime.
        /// </summary>
        public string Birthday { get; set; }

        public string Pesel { get; set; }

        public string IdentityCardType { get; set; }

        public string IdentityCardSeries { get; set; }

        public string IdentityCardNumber { get; set; }

        public string Id { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Debt and Arrears are amount text, with the currency held in its own column.
        /// </summary>
        public string Debt { get; set; }

        public string Arrears { get; set; }

        public string Currency { get; set; }

        public string PaymentDate { get; set; }

        public string Objections { get; set; }

        public string Proceedings { get; set; }

        public string Callsent { get; set; }

        public string SuspendCaseObligationDate { get; set; }

        public string NotifyDebtor { get; set; }

        public string NotifyAddress1 { get; set; }

        public string NotifyAddress2 { get; set; }

        public string NotifyAddress3 { get; set; }

        public string NotifyAddress4 { get; set; }

        public string ExecutiveObligationSignature { get; set; }

        public string ExecutiveObligationDate { get; set; }

        public string ExecutiveObligationDecidingAuthority { get; set; }
    }
}
