using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CALRAZO.Protocols.Logging;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_2_0;

namespace CALRAZO.Protocols.Protocols.Dormelia_2_0.Converters
{
    public class DormeliaOperationsEnumConverter
    {
        private static readonly ILog _log = LogProvider.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Case and obligation variants of suspend and unsuspend share one result: SuspendCase and
        /// SuspendCaseObligation both give SSP, so the result alone cannot tell which one was
        /// converted. Choice types absent from this table are rejected.
        /// </summary>
        private static readonly Dictionary<ServiceOrderChoiceType, DormeliaOperationsEnum> DormeliaServiceOrderOperationsEnumMap = new Dictionary<ServiceOrderChoiceType, DormeliaOperationsEnum>
        {
            {ServiceOrderChoiceType.AddCase, DormeliaOperationsEnum.ADD},
            {ServiceOrderChoiceType.UpdateCase, DormeliaOperationsEnum.UPD},
            {ServiceOrderChoiceType.RemoveCase, DormeliaOperationsEnum.RMV},
            {ServiceOrderChoiceType.AddCaseObligation, DormeliaOperationsEnum.ADO},
            {ServiceOrderChoiceType.UpdateCaseObligation, DormeliaOperationsEnum.UPO},
            {ServiceOrderChoiceType.RemoveCaseObligation, DormeliaOperationsEnum.RMO},
            {ServiceOrderChoiceType.SuspendCase, DormeliaOperationsEnum.SSP},
            {ServiceOrderChoiceType.SuspendCaseObligation, DormeliaOperationsEnum.SSP},
            {ServiceOrderChoiceType.UnsuspendCase, DormeliaOperationsEnum.USP},
            {ServiceOrderChoiceType.UnsuspendCaseObligation, DormeliaOperationsEnum.USP}
        };

        /// <summary>
        /// Holds a single entry, so GetCases is the only management choice that converts; every
        /// other value takes the warning-and-throw path.
        /// </summary>
        private static readonly Dictionary<ManagementOrderChoiceType, DormeliaOperationsEnum> DormeliaManagementOrderOperationsEnumMap = new Dictionary<ManagementOrderChoiceType, DormeliaOperationsEnum>
        {
            {ManagementOrderChoiceType.GetCases, DormeliaOperationsEnum.GAC}
        };

        /// <summary>
        /// Built from every member name of the enum and keyed by its lower-case form, so the string
        /// lookup ignores case: "ADD" is stored under "add", and "Add" resolves to ADD.
        /// </summary>
        private static readonly Dictionary<string, DormeliaOperationsEnum> _dormeliaOperations =
            Enum.GetNames(typeof(DormeliaOperationsEnum))
            .ToDictionary(x => x.ToLower(), x => (DormeliaOperationsEnum)Enum.Parse(typeof(DormeliaOperationsEnum), x));

        /// <summary>
        /// Lower-cases the input before indexing to match the table keys. A null input throws
        /// NullReferenceException from ToLower inside IsValidOperation rather than
        /// ArgumentException.
        /// </summary>
        public static DormeliaOperationsEnum ToDormeliaOperationsEnum(string operationInput)
        {
            if (!IsValidOperation(operationInput))
            {
                throw new ArgumentException($"Invalid argument value: \"{operationInput}\"");
            }
            return _dormeliaOperations[operationInput.ToLower()];
        }

        public static bool IsValidOperation(string operation)
        {
            return _dormeliaOperations.ContainsKey(operation.ToLower());
        }

        public static DormeliaOperationsEnum ToDormeliaOperationsEnum(ServiceOrderChoiceType operationInput)
        {
            if (IsValidOperation(operationInput))
            {
                return DormeliaServiceOrderOperationsEnumMap[operationInput];
            }

            _log.Warn("Converting Service response for Dormelia 2.0 protocol getting wrong operation. Operation: {0} is incorrect", operationInput);
            throw new InvalidDataException($"Operation: {operationInput} is incorrect");
        }

        public static DormeliaOperationsEnum ToDormeliaOperationsEnum(ManagementOrderChoiceType operationInput)
        {
            if (IsValidOperation(operationInput))
            {
                return DormeliaManagementOrderOperationsEnumMap[operationInput];
            }

            _log.Warn("Converting Service response for Dormelia 2.0 protocol getting wrong operation. Operation: {0} is incorrect", operationInput);
            throw new InvalidDataException($"Operation: {operationInput} is incorrect");
        }

        public static bool IsValidOperation(ServiceOrderChoiceType operationInput)
        {
            return DormeliaServiceOrderOperationsEnumMap.ContainsKey(operationInput);
        }

        public static bool IsValidOperation(ManagementOrderChoiceType operationInput)
        {
            return DormeliaManagementOrderOperationsEnumMap.ContainsKey(operationInput);
        }
    }
}
