/*
 * Gives each field of a record a fixed number, from Operation at 0 to LineNumber at 36.
 */
namespace CALRAZO.Protocols.Dormelia_1_2
{
    public enum FieldNumber
    {
        Operation = 0,
        CaseId = 1,
        DebtorName = 2,
        DebtorNip = 3,
        DebtorRegon = 4,
        DebtorSelvimex = 5,
        DebtorRegistrationNumber = 6,
        DebtorRegistryName = 7,
        DebtorSeatAddress = 8, //line1
        /// <summary>
        /// Numbering jumps from 8 to 12 here and from 16 to 20 below, so not every integer from 0
        /// to 36 names a field, and code that walks the range must expect unnamed values.
        /// </summary>
        DebtorFirstName = 12,
        DebtorSecondName = 13,
        DebtorSurname = 14,
        DebtorCitizenship = 15,
        DebtorAddress = 16, //line 1
        DebtorBirthday = 20,
        DebtorPesel = 21,
        DebtorDocumentType = 22,
        DebtorDocumentSeries = 23,
        DebtorDocumentNumber = 24,
        ObligationId = 25,
        ObligationTitle = 26,
        ObligationDebt = 27,
        ObligationArrears = 28,
        ObligationCurrency = 29,
        ObligationPaymentDate = 30,
        ObligationObjections = 31,
        ObligationProceedings = 32,
        ObligationCallSent = 33,
        NotifyDebtor = 34,
        SuspendCaseObligationDate = 35,
        LineNumber = 36
    }

}
