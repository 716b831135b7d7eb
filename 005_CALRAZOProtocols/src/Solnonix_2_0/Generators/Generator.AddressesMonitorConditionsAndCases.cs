/*
 * Builds sample 2.0 response objects for the partial Generator: a Polish address whose values and
 * element tags run in matching order, a GetMonitorConditions pair of one success and one failure,
 * and cases responses whose single case carries either an ID or an IDProperty. Values come from
 * the common generators and fresh GUIDs, so each call gives different data. The debtor,
 * obligations and properties of a case come from other Generator methods.
 */
using System;
using CALRAZO.Protocols.Generators.Common;
using CALRAZO.Protocols.Solnonix_2_0.Schema.Common;
using CALRAZO.Protocols.Solnonix_2_0.Schema.Output;

namespace CALRAZO.Protocols.Solnonix_2_0.Generators
{
    /// <summary>
    /// The rest of the 2.0 generator: addresses, monitor conditions and cases of the responses.
    /// </summary>
    public partial class Generator
    {
        /// <summary>
        /// Items and ItemsElementName are parallel arrays: entry i of ItemsElementName names the
        /// element written for Items[i].
        /// </summary>
        private static AddressType GenerateAddressType()
        {
            // The six values and six tags must stay in the same order: reordering one array
            // without the other would write, for example, the zip code under the City element.
            return new AddressType
            {
                Items = new[] { AddressGenerator.GenerateStreetPrefix(), AddressGenerator.GenerateFullStreet(), AddressGenerator.GenerateBulding(), AddressGenerator.GenerateFlat(), AddressGenerator.GenerateZipCode(), AddressGenerator.GenerateCity() },
                ItemsElementName = new[] { AddressItemsChoiceType.StreetPrefix, AddressItemsChoiceType.Street, AddressItemsChoiceType.Building, AddressItemsChoiceType.Flat, AddressItemsChoiceType.ZipCode, AddressItemsChoiceType.City }
            };
        }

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
                    new MonitorConditionsTypeMonitorCondition
                    {
                        // The condition window runs from 100 days before today to 100 days after,
                        // and DateToSpecified is set to true alongside DateTo.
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
            // The failure reuses the same response type with its own OrderID, holding a FailType
            // in Item where the success holds the condition array.
            var fail = new MonitorConditionsResponseType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = new FailType { ErrorCode = "555", ErrorMessage = "error message 555" }
            };
            return new[]
            {
                new ManagementResponseType { Item = success, ItemElementName = ManagementOrderItemChoiceType.GetMonitorConditions },
                new ManagementResponseType { Item = fail, ItemElementName = ManagementOrderItemChoiceType.GetMonitorConditions }
            };
        }

        private static CasesResponseType GenerateCasesResponseTypeSuccessWithId()
        {
            var found = GenerateCaseOutType();
            // Only ID is set here and only IDProperty in the next method, so the two responses
            // give one example of each way of naming a found case.
            found.ID = Guid.NewGuid().ToString();
            return new CasesResponseType { OrderID = Guid.NewGuid().ToString(), Item = new[] { found } };
        }

        private static CasesResponseType GenerateCasesResponseTypeSuccessWithIdProperty()
        {
            var found = GenerateCaseOutType();
            found.IDProperty = Guid.NewGuid().ToString();
            return new CasesResponseType { OrderID = Guid.NewGuid().ToString(), Item = new[] { found } };
        }

        private static CaseOutType GenerateCaseOutType()
        {
            // Blocked is fixed at true in every sample case.
            return new CaseOutType
            {
                Blocked = true,
                Debtor = GenerateDebtorTypeLegalPerson(),
                CaseObligations = GenerateCaseObligations(),
                Properties = GeneratePropertiesTypeProperties()
            };
        }
    }
}
