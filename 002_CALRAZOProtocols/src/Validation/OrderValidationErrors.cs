/*
 * Collects the string codes reported when an order fails validation, covering duplicate order and
 * suborder ids, code, subcode and extension checks, data and subject types, suspension dates,
 * alimony-only limits and notification rules. Each value equals its constant's name, so the
 * spelling of names such as InssuficientData and MainOrderRequred is part of the emitted text, and
 * renaming a value changes what callers receive.
 */
namespace CALRAZO.Protocols.Validation
{
    public static class OrderValidationErrors
    {
        public const string DuplicatedOrderId = "DuplicatedOrderId";
        public const string DuplicatedSubOrderId = "DuplicatedSubOrderId";
        public const string EmptyNotifyDebtor = "EmptyNotifyDebtor";
        public const string ExtensionMustBeProvided = "ExtensionMustBeProvided";
        public const string IncorrectSuspendFromDate = "IncorrectSuspendFromDate";
        public const string IncorrectSuspendToDate = "IncorrectSuspendToDate";
        public const string InssuficientData = "InssuficientData";
        /// <summary>
        /// The same string appears in PositiveObligationOrderValidationErrors and
        /// WaitingRoomCaseValidationErrors, so the text alone does not reveal which class raised
        /// it.
        /// </summary>
        public const string InvalidCode = "InvalidCode";
        public const string InvalidCodeLength = "InvalidCodeLength";
        public const string InvalidDataType = "InvalidDataType";
        public const string InvalidExtension = "InvalidExtension";
        public const string InvalidProviderReservationCode = "InvalidProviderReservationCode";
        public const string InvalidSubCode = "InvalidSubCode";
        public const string InvalidSubjectType = "InvalidSubjectType";
        public const string InvalidSuspensionCode = "InvalidSuspensionCode";
        public const string MainOrderRequred = "MainOrderRequred";
        public const string MissingRequiredSubCode = "MissingRequiredSubCode";
        public const string MissingSubCode = "MissingSubCode";
        public const string OnlyAlimonyObligationAreSupported = "OnlyAlimonyObligationAreSupported";
        public const string OnlyConsumerIsSupportedForAlimonyObligation = "OnlyConsumerIsSupportedForAlimonyObligation";
        public const string OnlyOneNotificationSupported = "OnlyOneNotificationSupported";
        public const string OperationNotSupported = "OperationNotSupported";
        public const string SubCodeAreNotSupported = "SubCodeAreNotSupported";
    }
}
