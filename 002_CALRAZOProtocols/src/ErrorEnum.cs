/*
 * Error codes with explicit numbers, so each name keeps a fixed value; the enum is marked
 * serializable. The numbers are not contiguous: 2, 7 to 9, 11 to 17, 20 to 22 and 24 to 63 have no
 * member. From 64 the codes run without gaps up to 118.
 */
using System;

namespace CALRAZO.Protocols
{
    [Serializable]
    public enum ErrorEnum
    {
        /// <summary>
        /// UnknownError is 0, so a default or uninitialized ErrorEnum value reads as UnknownError.
        /// </summary>
        UnknownError = 0,
        SecurityError = 1,
        /// <summary>
        /// A number in a gap can still be cast to ErrorEnum. Enum.IsDefined returns false for it,
        /// and ToString gives only the digits, so (ErrorEnum)2 prints "2".
        /// </summary>
        RemoveLastObligationError = 3,
        ElementNotFoundError = 4,
        ElementAlreadyExistsError = 5,
        IncorrectLoginName = 6,
        InsufficientArrearsError = 10,
        AlreadySuspended = 18,
        NotSuspended = 19,
        ValidationError = 23,
        BadSuspensionStartDate = 64,
        NotSupportedData = 65,
        SubjectIsTheProviderError = 66,
        IdIsNotUniqueError = 67,
        CurrencyConversionToPlnError = 68,
        ContractorIsTheProviderError = 69,
        IncorrectObligationPaymentStageError = 70,
        PaymentIsNotPartialError = 71,
        BranchDoesNotExistError = 72,
        PaymentAmountDiscrepancyError = 73,
        LatestRegulationsNotAcceptedError = 74,
        InvalidRegulationsIdFault = 75,
        DebtorTypeCantBeChangedError = 76,
        InvalidCurrencyError = 77,
        ObligationCantBeCanceledError = 78,
        ObligationCantBeRemovedError = 79,
        ObligationCantBeUnholdError = 80,
        ObligationCantBeUpdatedError = 81,
        ObligationWithSuchDocumentNumberAlreadyExistsError = 82,
        CannotStartArbitrationStage = 83,
        PositiveInformationDoesNotExist = 84,
        MultipleResultMonitorConditionError = 85,
        MonitorConditionDoesNotExistsException = 86,
        /// <summary>
        /// From here each member is exactly one more than the one before it, so
        /// BadSuspensionStartDate is 64 and NotSupportedData is 65.
        /// </summary>
        SearchConditionNotFoundFault = 87,
        SearchConditionExistsFault = 88,
        ConditionNotFoundFault = 89,
        ConditionExistsFault = 90,
        NumberIsRequiredError = 91,
        InvalidNumberLengthError = 92,
        DateToEarlierThanDateFromError = 93,
        DateToEarlierThanTodayError = 94,
        DateFromEarlierThanTodayError = 95,
        TaxIdIsInvalidError = 96,
        NotSupportedNumberTypeError = 97,
        InvalidDescriptionLengthError = 98,
        InvalidOwnerLoginNameLengthError = 99,
        MatchingSubloginNotFoundError = 100,
        CantSetBlockBeforeArbitrationStage = 101,
        HoldDaysBeforeAutomaticTransferInvalid = 102,
        TaxIdIsSameAsRequesters = 103,
        ObligationCantBeHoldError = 104,
        DebtorShouldBeSameForAllObligationsInCaseError = 105,
        OperationCodeShouldBeSameForAllObligationsInCaseError = 106,
        NotificationDataShoudBeSameForAllObligationsError = 107,
        ObligationsMaxCountNotExceededError = 108,
        ObligationUserIdIsNotUnique = 109,
        DateMustBeLowerOrEqualsThanCurrentDate = 110,
        DebtDateDeliveredByClientIsNotSameInCaseError = 111,
        ProcessingResultNotExistsError = 112,
        RegistryReportNotExists = 113,
        RegistryReportExpired = 114,
        DisclosureReportForRegistryReportNotExists = 115,
        RegistryReportAuthorization = 116,
        RegistryReportNumberDuplicated = 117,
        /// <summary>
        /// 118 is the highest code. Renumbering any member changes the meaning of that number
        /// wherever it was already written out.
        /// </summary>
        InvalidObligationTransition = 118
    }
}
