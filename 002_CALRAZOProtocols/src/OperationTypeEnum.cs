/*
 * Operation kinds, passed as an array to IProtocol.GetInputProtocolOperations to choose which
 * operations to report. Values are implicit and follow declaration order from 0 to 48. The regions
 * only group members by protocol and do not affect numbering, so inserting a member anywhere
 * shifts every later value.
 */
namespace CALRAZO.Protocols
{
    public enum OperationTypeEnum
    {
        #region [----- GetCases -----]
        /// <summary>
        /// AddCase is 0, which is also the value of an unset field of this type.
        /// </summary>
        AddCase,
        UpdateCase,
        RemoveCase,
        AddCaseObligation,
        UpdateCaseObligation,
        RemoveCaseObligation,
        SuspendCase,
        UnsuspendCase,
        SuspendCaseObligation,
        UnsuspendCaseObligation,
        GetCases,
        ChangeCaseOwner,
        #endregion
        #region [----- GetInformationProtocol -----]
        /// <summary>
        /// Numbering continues across regions: ChangeCaseOwner is 11, so ChangeInformationOwner is
        /// 12.
        /// </summary>
        ChangeInformationOwner,
        GetDisclosureReports,
        GetInformations,
        AddMonitorCondition,
        RemoveMonitorCondition,
        StopMonitorCondition,
        #endregion
        #region [----- GetSubjectsInformation -----]
        UnsuspendInformation,
        AddInformation,
        RemoveInformation,
        UpdateInformation,
        SuspendInformation,
        UpdateMonitorCondition,
        GetMonitorConditions,
        GetDisclosureReport,
        GetCaseValidationEvents,
        GetInformationValidationEvents,
        #endregion
        #region [----- SearchProtocol -----]
        /// <summary>
        /// SearchMe is 28 and SearchLegalPerson is 32.
        /// </summary>
        SearchMe,
        SearchRegistry,
        SearchConsumer,
        SearchDocument,
        SearchLegalPerson,
        #endregion
        #region [----- ServicesProtocol -----]
        SendNotification,
        #endregion
        #region [----- VerificationProtocol -----]
        ProcessSnapshot,
        CheckEvents,
        GetInformation,
        GetInformationsVerificationEvents,
        #endregion
        /// <summary>
        /// This member sits outside every region and takes value 38, between
        /// GetInformationsVerificationEvents at 37 and SearchNonConsumer at 39.
        /// </summary>
        ChangeMonitorConditionOwner,
        #region [----- Nop -----]
        SearchNonConsumer,
        SearchForeignConsumer,
        SearchNonConsumerOutsideEu,
        #endregion
        #region [----- IncognitoSearch -----]
        IncognitoRegistrySearchConsumer,
        IncognitoRegistrySearchNonConsumer,
        IncognitoSearchConsumer,
        IncognitoSearchNonConsumer,
        #endregion
        #region [----- Positive -----]
        /// <summary>
        /// AddPositiveObligation is 46, and RemovePositiveObligation is 48, the last value.
        /// </summary>
        AddPositiveObligation,
        UpdatePositiveObligation,
        RemovePositiveObligation
        #endregion
    }
}
