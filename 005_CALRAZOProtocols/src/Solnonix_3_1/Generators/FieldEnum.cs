namespace CALRAZO.Protocols.Solnonix_3_1.Generators
{
    /// <summary>
    /// Field enumeration.
    /// </summary>
    public enum FieldEnum
    {
        /// <summary>
        /// Obligatory fields.
        /// </summary>
        ObligatoryData,
        /// <summary>
        /// All fields.
        /// </summary>
        AllData,
        /// <summary>
        /// Debtor firstname.
        /// </summary>
        DebtorFirstName,
        /// <summary>
        /// Debtor surname.
        /// </summary>
        DebtorSurname,
        /// <summary>
        /// Debtor identity number.
        /// </summary>
        DebtorIdentityNumber,
        /// <summary>
        /// Debtor name.
        /// </summary>
        DebtorName,
        /// <summary>
        /// Debtor seat address.
        /// </summary>
        DebtorSeatAddress,
        /// <summary>
        /// Debtor mailing address.
        /// </summary>
        DebtorMailingAddress,
        /// <summary>
        /// Due date of the obligation.
        /// </summary>
        ObligationDueDate,
        /// <summary>
        /// Paid date of the obligation.
        /// </summary>
        ObligationPaidDate,
        /// <summary>
        /// Paid amount of the obligatin.
        /// </summary>
        ObligationPaidDebt,
        /// <summary>
        /// Reason for the obligation.
        /// </summary>
        ObligationReason,
        /// <summary>
        /// Total amount of the obligation.
        /// </summary>
        ObligationTotalDebt
    }
}
