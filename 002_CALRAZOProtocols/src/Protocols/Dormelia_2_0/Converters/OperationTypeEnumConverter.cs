/*
 * Maps three-letter operation codes such as "ADD" or "GAC" to OperationTypeEnum values. The lookup
 * is exact and case-sensitive, so "add" is rejected, unlike the lower-casing string lookup in
 * DormeliaOperationsEnumConverter. Unknown codes are logged as a warning and raise
 * InvalidDataException.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CALRAZO.Protocols.Logging;
using CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity;

namespace CALRAZO.Protocols.Protocols.Dormelia_2_0.Converters
{
    public class OperationTypeEnumConverter
    {
        private static readonly ILog _log = LogProvider.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// SSP and USP map to the case-level SuspendCase and UnsuspendCase values, not to any
        /// obligation-level value.
        /// </summary>
        private static readonly Dictionary<string, OperationTypeEnum> OperationTypeEnumMap = new Dictionary<string, OperationTypeEnum>
        {
            {"ADD", OperationTypeEnum.AddCase},
            {"UPD", OperationTypeEnum.UpdateCase},
            {"RMV", OperationTypeEnum.RemoveCase},
            {"SSP", OperationTypeEnum.SuspendCase},
            {"USP", OperationTypeEnum.UnsuspendCase},
            {"ADO", OperationTypeEnum.AddCaseObligation},
            {"UPO", OperationTypeEnum.UpdateCaseObligation},
            {"RMO", OperationTypeEnum.RemoveCaseObligation},
            {"GAC", OperationTypeEnum.GetCases}
        };

        /// <summary>
        /// A null code throws ArgumentNullException from the dictionary's ContainsKey before any
        /// warning is logged.
        /// </summary>
        public static OperationTypeEnum ToOperationTypeEnum(string operationInput)
        {
            if (IsValidOperation(operationInput))
            {
                return OperationTypeEnumMap[operationInput];
            }

            _log.Warn($"Deserialize Output for Dormelia 2.0 protocol getting wrong operation name. Output operation name: {operationInput} is incorrect");
            throw new InvalidDataException($"Output operation name: {operationInput} is incorrect");
        }

        public static bool IsValidOperation(string operationInput)
        {
            return OperationTypeEnumMap.ContainsKey(operationInput);
        }
    }
}
