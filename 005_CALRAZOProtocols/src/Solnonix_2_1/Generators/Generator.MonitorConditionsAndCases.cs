/*
 * Builds sample 2.1 response objects for the partial Generator: a GetMonitorConditions pair of one
 * success and one failure, and cases responses whose single case carries either an ID or an
 * IDProperty. It follows the 2.0 generator but uses the 2.1 schema types, such as
 * MonitorCondition, Case and ManagementOrderChoiceType.
 */
using System;
using CALRAZO.Protocols.Generators.Common;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Output;

namespace CALRAZO.Protocols.Solnonix_2_1.Generators
{
    /// <summary>
    /// The rest of the 2.1 generator: monitor conditions and cases of the responses.
    /// </summary>
    public partial class Generator
    {
        /// <summary>
        /// One success listing a monitor condition and one failure, both tagged GetMonitorConditions.
        /// </summary>
        private static ManagementResponseType[] GenerateGetMonitorConditions()
        {
            var success = new MonitorConditionsResponseType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = new[]
                {
                    new MonitorCondition
                    {
                        // NIPGenerator.Generate keeps drawing digits until they take a control
                        // digit, so this returns a ten-digit NIP that TaxIdValidator accepts.
                        Nip = NIPGenerator.Generate(),
                        DateFrom = DateTime.Today.AddDays(-100),
                        DateTo = DateTime.Today.AddDays(100),
                        DateToSpecified = true,
                        MailTo = MonitorNotificationType.mnOwner,
                        InfoCanalTo = MonitorNotificationType.mnAllUsers,
                        Description = StringGenerator.Generate(50)
                    }
                }
            };
            // Each response gets its own GUID OrderID. The failure carries a FailType with code
            // 555 in place of the condition list.
            var fail = new MonitorConditionsResponseType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = new FailType { ErrorCode = "555", ErrorMessage = "error message 555" }
            };
            return new[]
            {
                new ManagementResponseType { Item = success, ItemElementName = ManagementOrderChoiceType.GetMonitorConditions },
                new ManagementResponseType { Item = fail, ItemElementName = ManagementOrderChoiceType.GetMonitorConditions }
            };
        }

        private static CasesResponseType GenerateCasesResponseTypeSuccessWithId()
        {
            var found = GenerateCase();
            // ID is set here and IDProperty in the next method, so each response shows one way a
            // found case is identified.
            found.ID = Guid.NewGuid().ToString();
            return new CasesResponseType { OrderID = Guid.NewGuid().ToString(), Item = new[] { found } };
        }

        private static CasesResponseType GenerateCasesResponseTypeSuccessWithIdProperty()
        {
            var found = GenerateCase();
            found.IDProperty = Guid.NewGuid().ToString();
            return new CasesResponseType { OrderID = Guid.NewGuid().ToString(), Item = new[] { found } };
        }

        private static Case GenerateCase()
        {
            // The case's debtor, obligations and properties come from other Generator methods, and
            // Blocked is fixed at true.
            return new Case
            {
                Blocked = true,
                Debtor = GenerateDebtorTypeLegalPerson(),
                CaseObligations = GenerateCaseObligations(),
                Properties = GeneratePropertiesTypeProperties()
            };
        }
    }
}
