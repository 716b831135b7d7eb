/*
 * Builds fully populated sample objects for the input and output schemas, filled with random
 * strings, fresh Guids, dates offset from today, and values from NIPGenerator, PESELGenerator and
 * REGONGenerator. GenerateFullInput and GenerateFullOutput are the two public entry points. Each
 * one assembles its document from section builders, and those call small shared factories for
 * debtors, properties, obligations, disclosure reports and debtor notification data. Each builder
 * here allocates new objects on every call, so setting a tag such as ItemElementName on one result
 * never changes another. Orders and responses are usually produced in pairs or triples that vary
 * whether ID, IDProperty or both are set, and responses mix success and failure payloads.
 */
using CALRAZO.Protocols.Generators.Common;
using CALRAZO.Protocols.Solnonix_2_0.Schema.Common;
using CALRAZO.Protocols.Solnonix_2_0.Schema.Input;
using CALRAZO.Protocols.Solnonix_2_0.Schema.Output;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AddCaseType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.AddCaseType;
using AddInformationType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.AddInformationType;
using AddInformationTypeNotifyDebtor = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.AddInformationTypeNotifyDebtor;
using AddMonitorConditionType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.AddMonitorConditionType;
using CaseFilterType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.CaseFilterType;
using CaseInType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.CaseInType;
using CaseObligationsTypeCaseObligation = CALRAZO.Protocols.Solnonix_2_0.Schema.Common.CaseObligationsTypeCaseObligation;
using ChangeCaseOwnerType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.ChangeCaseOwnerType;
using ChangeInformationOwnerType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.ChangeInformationOwnerType;
using ConsumerType = CALRAZO.Protocols.Solnonix_2_0.Schema.Common.ConsumerType;
using DebtorType = CALRAZO.Protocols.Solnonix_2_0.Schema.Common.DebtorType;
using DocumentInformationType = CALRAZO.Protocols.Solnonix_2_0.Schema.Common.DocumentInformationType;
using GetCasesType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.GetCasesType;
using GetDisclosureReportsType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.GetDisclosureReportsType;
using GetDisclosureReportType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.GetDisclosureReportType;
using GetInformationsType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.GetInformationsType;
using InformationFilterType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.InformationFilterType;
using InformationsType = CALRAZO.Protocols.Solnonix_2_0.Schema.Output.InformationsType;
using LegalPersonType = CALRAZO.Protocols.Solnonix_2_0.Schema.Common.LegalPersonType;
using ManagementOrderItemChoiceType = CALRAZO.Protocols.Solnonix_2_0.Schema.Common.ManagementOrderItemChoiceType;
using PaidObligationConsumerType = CALRAZO.Protocols.Solnonix_2_0.Schema.Common.PaidObligationConsumerType;
using PaidObligationDebtorType = CALRAZO.Protocols.Solnonix_2_0.Schema.Common.PaidObligationDebtorType;
using PaidObligationEntrepreneurType = CALRAZO.Protocols.Solnonix_2_0.Schema.Common.PaidObligationEntrepreneurType;
using PaidObligationInformationType = CALRAZO.Protocols.Solnonix_2_0.Schema.Common.PaidObligationInformationType;
using PaidObligationLegalPersonType = CALRAZO.Protocols.Solnonix_2_0.Schema.Common.PaidObligationLegalPersonType;
using PersonsTypePerson = CALRAZO.Protocols.Solnonix_2_0.Schema.Common.PersonsTypePerson;
using PropertiesTypeProperty = CALRAZO.Protocols.Solnonix_2_0.Schema.Common.PropertiesTypeProperty;
using RemoveCaseType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.RemoveCaseType;
using RemoveInformationType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.RemoveInformationType;
using RemoveMonitorConditionType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.RemoveMonitorConditionType;
using SearchConsumerType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.SearchConsumerType;
using SearchDocumentType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.SearchDocumentType;
using SearchLegalPersonType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.SearchLegalPersonType;
using SearchMeType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.SearchMeType;
using SearchRegistryType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.SearchRegistryType;
using StakeholdersTypeStakeholder = CALRAZO.Protocols.Solnonix_2_0.Schema.Common.StakeholdersTypeStakeholder;
using SuspendCaseObligationType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.SuspendCaseObligationType;
using SuspendCaseType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.SuspendCaseType;
using SuspendInformationType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.SuspendInformationType;
using UnsuspendCaseObligationType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.UnsuspendCaseObligationType;
using UnsuspendCaseType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.UnsuspendCaseType;
using UnsuspendInformationType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.UnsuspendInformationType;
using UpdateCaseType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.UpdateCaseType;
using UpdateInformationType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.UpdateInformationType;
using UpdateMonitorConditionType = CALRAZO.Protocols.Solnonix_2_0.Schema.Input.UpdateMonitorConditionType;
using AddressType = CALRAZO.Protocols.Solnonix_2_0.Schema.Common.AddressType;
using DisclosureReportsResponseType = CALRAZO.Protocols.Solnonix_2_0.Schema.Output.DisclosureReportsResponseType;
using DisclosureReportType = CALRAZO.Protocols.Solnonix_2_0.Schema.Output.DisclosureReportType;
using ObligationInformationDRType = CALRAZO.Protocols.Solnonix_2_0.Schema.Output.ObligationInformationDRType;
using ProviderType = CALRAZO.Protocols.Solnonix_2_0.Schema.Output.ProviderType;

namespace CALRAZO.Protocols.Solnonix_2_0.Generators
{
    public partial class Generator
    {
        #region ToInput

        /// <summary>
        /// Entry point for the input side: returns a complete Input whose every section is
        /// populated, so a serializer round trip exercises as many schema elements as possible. No
        /// parameters are taken. Every call yields different Guids, strings and random amounts, so
        /// two results can be compared only structurally, never by value.
        /// </summary>
        public static Schema.Input.Input GenerateFullInput()
        {
            // Each section builder is independent and shares no objects with the others, so
            // reordering these initializers changes nothing in the result.
            return new Schema.Input.Input
            {
                Header = GenerateFullHeader(),
                ManagementOrders = GenerateManagementOrders(),
                SearchOrders = GenerateSearchOrders(),
                ServiceOrders = GenerateServiceOrders()
            };
        }

        /// <summary>
        /// Collects every kind of service order into one flat array. The four monitor orders come
        /// first, followed by case orders and then information orders. Within each group the pair
        /// builders contribute one order keyed by ID and one keyed by IDProperty, so both
        /// identification styles appear in the output.
        /// </summary>
        private static ServiceOrderType[] GenerateServiceOrders()
        {
            // The monitor orders are single objects rather than arrays, so they go straight into
            // the collection initializer; the array-returning builders below are appended with
            // AddRange.
            var retVal = new List<ServiceOrderType>
            {
                GenerateAddMonitorCondition(),
                GenerateStopMonitorCondition(),
                GenerateUpdateMonitorCondition(),
                GenerateRemoveMonitorCondition()
            };

            // Case orders: AddCases and UpdateCases split by debtor kind (consumer and legal
            // person), while the remove, suspend and unsuspend builders split by ID versus
            // IDProperty.
            retVal.AddRange(GenerateAddCases());
            retVal.AddRange(GenerateUpdateCases());
            retVal.AddRange(GenerateRemoveCases());
            retVal.AddRange(GenerateSuspendCaseObligations());
            retVal.AddRange(GenerateUnsuspendCaseObligations());
            retVal.AddRange(GenerateSuspendCases());
            retVal.AddRange(GenerateUnsuspendCases());
            retVal.AddRange(GenerateUnsuspendCases());

            // Information orders start here; the order of the AddRange calls fixes the order in
            // which these entries appear in the final array.
            retVal.AddRange(GenerateAddInformations());
            retVal.AddRange(GenerateUpdateInformations());
            retVal.AddRange(GenerateRemoveInformations());
            retVal.AddRange(GenerateSuspendInformations());
            retVal.AddRange(GenerateUnsuspendInformations());
            return retVal.ToArray();
        }

        /// <summary>
        /// Builds a remove-monitor order for a generated NIP. Unlike the add and update orders, it
        /// sets only DateFrom, and places it 100 days after today, so the date lies in the future.
        /// </summary>
        private static ServiceOrderType GenerateRemoveMonitorCondition()
        {
            var removeMonitor = new RemoveMonitorConditionType
            {
                DateFrom = DateTime.Today.AddDays(100),
                Nip = NIPGenerator.Generate(),
                OrderID = Guid.NewGuid().ToString()
            };
            return new ServiceOrderType
            {
                Item = removeMonitor
            };
        }

        /// <summary>
        /// Builds an update-monitor order whose window runs from 100 days before today to 100 days
        /// after. Counting today as day 0, that is day −100 to day +100, a 200-day span around
        /// today. DateToSpecified is set true next to DateTo so that the optional end date is
        /// marked as present. Info channel notifications go to mnAllUsers and mail goes to mnOwner.
        /// </summary>
        private static ServiceOrderType GenerateUpdateMonitorCondition()
        {
            var updateMonitor = new UpdateMonitorConditionType
            {
                DateFrom = DateTime.Today.AddDays(-100),
                DateTo = DateTime.Today.AddDays(100),
                DateToSpecified = true,
                Description = StringGenerator.Generate(50),
                InfoCanalTo = MonitorNotificationType.mnAllUsers,
                MailTo = MonitorNotificationType.mnOwner,
                Nip = NIPGenerator.Generate(),
                OrderID = Guid.NewGuid().ToString()
            };
            return new ServiceOrderType
            {
                Item = updateMonitor
            };
        }

        /// <summary>
        /// The smallest monitor order: only a generated NIP and a fresh OrderID, with no dates or
        /// notification settings.
        /// </summary>
        private static ServiceOrderType GenerateStopMonitorCondition()
        {
            var stop = new StopMonitorConditionType
            {
                Nip = NIPGenerator.Generate(),
                OrderID = Guid.NewGuid().ToString()
            };

            return new ServiceOrderType
            {
                Item = stop
            };
        }

        /// <summary>
        /// Carries the same field values as the update-monitor order, so add and update differ only
        /// in their wrapper type. The ServiceOrderType is created first and Item is assigned
        /// afterwards; this gives the same result as the object-initializer style used by the
        /// sibling builders.
        /// </summary>
        private static ServiceOrderType GenerateAddMonitorCondition()
        {
            var retVal = new ServiceOrderType();
            var addMonitor = new AddMonitorConditionType
            {
                DateFrom = DateTime.Today.AddDays(-100),
                DateTo = DateTime.Today.AddDays(100),
                DateToSpecified = true,
                Description = StringGenerator.Generate(50),
                InfoCanalTo = MonitorNotificationType.mnAllUsers,
                MailTo = MonitorNotificationType.mnOwner,
                Nip = NIPGenerator.Generate(),
                OrderID = Guid.NewGuid().ToString()
            };

            retVal.Item = addMonitor;
            return retVal;
        }

        /// <summary>
        /// Returns two unsuspend-information orders built from the same base. The base sets neither
        /// identifier, so the first gets only ID and the second only IDProperty, each a separate
        /// fresh Guid.
        /// </summary>
        private static ServiceOrderType[] GenerateUnsuspendInformations()
        {
            var unsuspend = GenerateUnsuspendInformationType();
            unsuspend.ID = Guid.NewGuid().ToString();
            var orderTypeWithId = new ServiceOrderType
            {
                Item = unsuspend
            };

            // A separate call to the base builder is required: reusing the first instance would
            // turn it into a single object carrying both identifiers, and both wrappers would
            // point to it.
            var unsuspendInfo = GenerateUnsuspendInformationType();
            unsuspendInfo.IDProperty = Guid.NewGuid().ToString();
            var orderTypeWithProperty = new ServiceOrderType
            {
                Item = unsuspendInfo
            };

            return new List<ServiceOrderType>
            {
                orderTypeWithId,
                orderTypeWithProperty
            }.ToArray();
        }

        /// <summary>
        /// Returns two suspend-information orders. The base builder already assigns an ID. The
        /// first order replaces that ID with another fresh Guid, and the second keeps the base's ID
        /// unchanged.
        /// </summary>
        private static ServiceOrderType[] GenerateSuspendInformations()
        {
            var suspend = GenerateSuspendInformationType();
            suspend.ID = Guid.NewGuid().ToString();
            var orderTypeWithId = new ServiceOrderType
            {
                Item = suspend
            };

            var suspendInfo = GenerateSuspendInformationType();
            var orderTypeWithProperty = new ServiceOrderType
            {
                Item = suspendInfo
            };

            return new List<ServiceOrderType>
            {
                orderTypeWithId,
                orderTypeWithProperty
            }.ToArray();
        }

        /// <summary>
        /// Base for unsuspend-information orders. It carries a comment, a full NotifyDebtor block
        /// and its own OrderID, and leaves ID and IDProperty for the caller to choose.
        /// </summary>
        private static UnsuspendInformationType GenerateUnsuspendInformationType()
        {
            var retVal = new UnsuspendInformationType
            {
                Comment = StringGenerator.Generate(32),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };

            return retVal;
        }

        /// <summary>
        /// Base for suspend-information orders. The suspension window lies entirely in the past:
        /// with today as day 0 it runs from day −100 to day −10, a 90-day span. That differs from
        /// the case and obligation suspensions, which extend 100 days into the future.
        /// </summary>
        private static SuspendInformationType GenerateSuspendInformationType()
        {
            var retVal = new SuspendInformationType
            {
                ID = Guid.NewGuid().ToString(),
                Comment = StringGenerator.Generate(32),
                DateFrom = DateTime.Today.AddDays(-100),
                DateTo = DateTime.Today.AddDays(-10),
                DateToSpecified = true,
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };

            return retVal;
        }

        /// <summary>
        /// Builds two remove-information orders directly, without a shared base. The first is
        /// identified by ID and the second by IDProperty. Each gets its own NotifyDebtor instance,
        /// so the addresses and contacts differ between the two.
        /// </summary>
        private static ServiceOrderType[] GenerateRemoveInformations()
        {
            var retVal = new List<ServiceOrderType>();
            var orderType = new RemoveInformationType
            {
                OrderID = Guid.NewGuid().ToString(),
                ID = Guid.NewGuid().ToString(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor()
            };

            var serviceOrderType = new ServiceOrderType
            {
                Item = orderType
            };
            retVal.Add(serviceOrderType);

            var orderTypeWithProperty = new RemoveInformationType
            {
                OrderID = Guid.NewGuid().ToString(),
                IDProperty = Guid.NewGuid().ToString(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor()
            };
            var serviceOrderTypeWithProperty = new ServiceOrderType
            {
                Item = orderTypeWithProperty
            };
            retVal.Add(serviceOrderTypeWithProperty);

            return retVal.ToArray();
        }

        /// <summary>
        /// Returns two update-information orders: one carrying a document information item and one
        /// carrying a paid-obligation item, so both payload kinds accepted by
        /// UpdateInformationType.Item are covered.
        /// </summary>
        private static ServiceOrderType[] GenerateUpdateInformations()
        {
            return new List<ServiceOrderType>
            {
                GenerateUpdateDocumentInformation(),
                GenerateUpdatePaidInformation()
            }.ToArray();
        }
        /// <summary>
        /// The paid-obligation base sets no identifier or debtor, so both are filled in here: an ID
        /// Guid and a consumer-style debtor. The add variants pair a consumer debtor with ID and a
        /// legal-person debtor with IDProperty; this update covers only the first combination.
        /// </summary>
        private static ServiceOrderType GenerateUpdatePaidInformation()
        {
            var retVal = new ServiceOrderType();
            var debtorType = GeneratePaidObligationInformationType();
            debtorType.ID = Guid.NewGuid().ToString();
            debtorType.Debtor = GeneratePaidObligationDebtorTypeConsumer();
            var orderType = new UpdateInformationType
            {
                Item = debtorType,
                OrderID = Guid.NewGuid().ToString(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor()
            };

            retVal.Item = orderType;
            return retVal;
        }
        /// <summary>
        /// Update order for a document information item identified by ID. The document fields come
        /// from the same factory the add orders use, so add and update payloads have identical
        /// shape.
        /// </summary>
        private static ServiceOrderType GenerateUpdateDocumentInformation()
        {
            var informationType = GenerateDocumentInformationType();
            informationType.ID = Guid.NewGuid().ToString();
            var orderType = new UpdateInformationType
            {
                Item = informationType,
                OrderID = Guid.NewGuid().ToString(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Item = orderType
            };
        }

        /// <summary>
        /// Four add-information orders. Document information appears once with ID and once with
        /// IDProperty. Paid-obligation information appears once with a consumer debtor keyed by ID
        /// and once with a legal-person debtor keyed by IDProperty.
        /// </summary>
        private static ServiceOrderType[] GenerateAddInformations()
        {
            return new List<ServiceOrderType>
            {
                GenerateAddDocumentInformationTypeWithId(),
                GenerateAddDocumentInformationTypeWithIdProperty(),
                GenerateAddPaidObligationInformationTypeDebtorTypeConsumerWithId(),
                GenerateAddPaidObligationInformationTypeDebtorTypeLegalPersonWithIdProperty()
            }.ToArray();
        }
        /// <summary>
        /// Wraps an entrepreneur record in the paid-obligation debtor choice. The record holds a
        /// name, NIP, PESEL and seat address. In this class only the output-side disclosure report
        /// builders call it.
        /// </summary>
        private static PaidObligationDebtorType GeneratePaidObligationDebtorTypeEntrepreneur()
        {
            return new PaidObligationDebtorType
            {
                Item = new PaidObligationEntrepreneurType
                {
                    Name = StringGenerator.Generate(32),
                    Nip = NIPGenerator.Generate(),
                    SeatAddress = GenerateAddressType(),
                    Pesel = PESELGenerator.Generate()
                }
            };
        }
        /// <summary>
        /// Add order for paid-obligation information keyed by IDProperty, whose debtor is the
        /// legal-person variant with NIP, REGON and a seat address.
        /// </summary>
        private static ServiceOrderType GenerateAddPaidObligationInformationTypeDebtorTypeLegalPersonWithIdProperty()
        {
            var retVal = new ServiceOrderType();

            var debtorType = GeneratePaidObligationInformationType();
            debtorType.IDProperty = Guid.NewGuid().ToString();
            debtorType.Debtor = GeneratePaidObligationDebtorTypeLegalPerson();
            var ait = new AddInformationType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = debtorType,
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor()
            };
            retVal.Item = ait;
            return retVal;
        }
        /// <summary>
        /// Wraps a legal-person record in the paid-obligation debtor choice. Unlike the
        /// entrepreneur variant it carries a REGON and no PESEL.
        /// </summary>
        private static PaidObligationDebtorType GeneratePaidObligationDebtorTypeLegalPerson()
        {
            return new PaidObligationDebtorType
            {
                Item = new PaidObligationLegalPersonType
                {
                    Name = StringGenerator.Generate(32),
                    Nip = NIPGenerator.Generate(),
                    Regon = REGONGenerator.Generate(),
                    SeatAddress = GenerateAddressType()
                }
            };
        }
        /// <summary>
        /// Add order for paid-obligation information keyed by ID, whose debtor is the consumer
        /// variant built from personal document fields and a PESEL.
        /// </summary>
        private static ServiceOrderType GenerateAddPaidObligationInformationTypeDebtorTypeConsumerWithId()
        {
            var retVal = new ServiceOrderType();

            var debtorType = GeneratePaidObligationInformationType();
            debtorType.ID = Guid.NewGuid().ToString();
            debtorType.Debtor = GeneratePaidObligationDebtorTypeConsumer();
            var ait = new AddInformationType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = debtorType,
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor()
            };
            retVal.Item = ait;
            return retVal;
        }
        /// <summary>
        /// Wraps a consumer record in the paid-obligation debtor choice. It has no address, only
        /// names, document type, series and number, and a PESEL.
        /// </summary>
        private static PaidObligationDebtorType GeneratePaidObligationDebtorTypeConsumer()
        {
            return new PaidObligationDebtorType
            {
                Item = new PaidObligationConsumerType
                {
                    DocumentNumber = StringGenerator.Generate(32),
                    DocumentSeries = StringGenerator.Generate(32),
                    DocumentType = StringGenerator.Generate(32),
                    FirstName = StringGenerator.Generate(32),
                    Pesel = PESELGenerator.Generate(),
                    SecondName = StringGenerator.Generate(32),
                    Surname = StringGenerator.Generate(32)
                }
            };
        }
        /// <summary>
        /// Shared base for paid-obligation information. It sets two PLN amounts and two properties
        /// but no ID, IDProperty or Debtor, so every caller must add those itself. Each amount is
        /// NextDouble() scaled by 100, which lies in [0, 100): a draw of 0.4237 becomes about
        /// 42.37. A new Random is created for each amount.
        /// </summary>
        private static PaidObligationInformationType GeneratePaidObligationInformationType()
        {
            var retVal = new PaidObligationInformationType
            {
                Amount1 = new MoneyType
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                Amount2 = new MoneyType
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                Properties = GeneratePropertiesTypeProperties(),
            };
            return retVal;
        }
        /// <summary>
        /// Add order for document information identified by ID. It pairs with the IDProperty
        /// variant below, and the two differ only in which identifier is set.
        /// </summary>
        private static ServiceOrderType GenerateAddDocumentInformationTypeWithId()
        {
            var informationType = GenerateDocumentInformationType();
            informationType.ID = Guid.NewGuid().ToString();
            var serviceOrderType = new ServiceOrderType();


            var ait = new AddInformationType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = informationType,
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor()
            };
            serviceOrderType.Item = ait;
            return serviceOrderType;
        }
        /// <summary>
        /// IDProperty counterpart of the builder above. It calls the document factory separately,
        /// so the two orders share no document instance.
        /// </summary>
        private static ServiceOrderType GenerateAddDocumentInformationTypeWithIdProperty()
        {
            var informationType = GenerateDocumentInformationType();
            informationType.IDProperty = Guid.NewGuid().ToString();
            var serviceOrderType = new ServiceOrderType();


            var ait = new AddInformationType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = informationType,
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor()
            };
            serviceOrderType.Item = ait;
            return serviceOrderType;
        }
        /// <summary>
        /// Fills every field of a document information record with generated text, two properties
        /// and an issue date 10 days before today. IssueDateSpecified is set true with it. It is
        /// shared by the add and update information orders and by the GetInformations success
        /// response, and it sets no identifier itself.
        /// </summary>
        private static DocumentInformationType GenerateDocumentInformationType()
        {
            var retVal = new DocumentInformationType
            {
                Circumstances = StringGenerator.Generate(1024),
                DrawerName = StringGenerator.Generate(128),
                DrawerOffice = StringGenerator.Generate(1024),
                FirstName = StringGenerator.Generate(32),
                SecondName = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(64),
                Validator = StringGenerator.Generate(128),
                Properties = GeneratePropertiesTypeProperties(),
                IssueDate = DateTime.Today.AddDays(-10),
                IssueDateSpecified = true,
                Name = StringGenerator.Generate(32),
                Number = StringGenerator.Generate(32),
                Series = StringGenerator.Generate(32)
            };
            return retVal;
        }

        /// <summary>
        /// Two unsuspend-case orders from one base: the first identified by ID, the second by
        /// IDProperty.
        /// </summary>
        private static ServiceOrderType[] GenerateUnsuspendCases()
        {
            return new List<ServiceOrderType>
            {
                GenerateUnsuspendCaseWithId(),
                GenerateUnsuspendCaseWithIdProperty()
            }.ToArray();
        }
        /// <summary>
        /// The base leaves both identifiers empty, so this variant ends up with ID only.
        /// </summary>
        private static ServiceOrderType GenerateUnsuspendCaseWithId()
        {
            var type = GenerateUnsuspendCase();
            type.ID = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = type
            };
        }
        /// <summary>
        /// This variant ends up with IDProperty only, since the base sets no ID.
        /// </summary>
        private static ServiceOrderType GenerateUnsuspendCaseWithIdProperty()
        {
            var type = GenerateUnsuspendCase();
            type.IDProperty = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = type
            };
        }
        /// <summary>
        /// Base for unsuspend-case orders: a comment, a NotifyDebtor block and an OrderID, with no
        /// dates, because lifting a suspension here needs no window.
        /// </summary>
        private static UnsuspendCaseType GenerateUnsuspendCase()
        {
            var retVal = new UnsuspendCaseType
            {
                Comment = StringGenerator.Generate(128),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return retVal;
        }

        /// <summary>
        /// Two suspend-case orders from one base: the first identified by ID, the second by
        /// IDProperty.
        /// </summary>
        private static ServiceOrderType[] GenerateSuspendCases()
        {
            return new List<ServiceOrderType>
            {
                GenerateSuspendCaseWithId(),
                GenerateSuspendCaseWithIdProperty()
            }.ToArray();
        }
        /// <summary>
        /// Base builder plus an ID Guid; the IDProperty field stays unset.
        /// </summary>
        private static ServiceOrderType GenerateSuspendCaseWithId()
        {
            var type = GenerateSuspendCase();
            type.ID = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = type
            };
        }
        /// <summary>
        /// Base builder plus an IDProperty Guid; the ID field stays unset.
        /// </summary>
        private static ServiceOrderType GenerateSuspendCaseWithIdProperty()
        {
            var type = GenerateSuspendCase();
            type.IDProperty = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = type
            };
        }
        /// <summary>
        /// Base for suspend-case orders. The window runs from day −100 to day +100 around today, so
        /// the suspension is already active and still open. DateToSpecified marks the end date as
        /// present.
        /// </summary>
        private static SuspendCaseType GenerateSuspendCase()
        {
            var retVal = new SuspendCaseType
            {
                Comment = StringGenerator.Generate(128),
                DateFrom = DateTime.Today.AddDays(-100),
                DateTo = DateTime.Today.AddDays(100),
                DateToSpecified = true,
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return retVal;
        }

        /// <summary>
        /// Two unsuspend-obligation orders built like the case versions: one keyed by ID and one
        /// keyed by IDProperty.
        /// </summary>
        private static ServiceOrderType[] GenerateUnsuspendCaseObligations()
        {
            return new List<ServiceOrderType>
            {
                GenerateUnsuspendCaseObligationWithId(),
                GenerateUnsuspendCaseObligationWithIdProperty()
            }.ToArray();
        }
        /// <summary>
        /// Variant that sets only ID on a fresh base instance.
        /// </summary>
        private static ServiceOrderType GenerateUnsuspendCaseObligationWithId()
        {
            var unsuspend = GenerateUnsuspendCaseObligation();
            unsuspend.ID = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = unsuspend
            };
        }
        /// <summary>
        /// Variant that sets only IDProperty on a fresh base instance.
        /// </summary>
        private static ServiceOrderType GenerateUnsuspendCaseObligationWithIdProperty()
        {
            var unsuspend = GenerateUnsuspendCaseObligation();
            unsuspend.IDProperty = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = unsuspend
            };
        }
        /// <summary>
        /// Base for unsuspend-obligation orders. Its fields match the unsuspend-case base, but the
        /// type differs, so the two cannot be shared.
        /// </summary>
        private static UnsuspendCaseObligationType GenerateUnsuspendCaseObligation()
        {
            var retVal = new UnsuspendCaseObligationType
            {
                Comment = StringGenerator.Generate(128),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return retVal;
        }

        /// <summary>
        /// Two suspend-obligation orders: one keyed by ID and one keyed by IDProperty.
        /// </summary>
        private static ServiceOrderType[] GenerateSuspendCaseObligations()
        {
            return new List<ServiceOrderType>
            {
                GenerateSuspendCaseObligationWithId(),
                GenerateSuspendCaseObligationWithIdProperty()
            }.ToArray();
        }

        /// <summary>
        /// Variant that sets only ID on a fresh base instance.
        /// </summary>
        private static ServiceOrderType GenerateSuspendCaseObligationWithId()
        {
            var suspend = GenerateSuspendCaseObligation();
            suspend.ID = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = suspend
            };
        }
        /// <summary>
        /// Variant that sets only IDProperty on a fresh base instance.
        /// </summary>
        private static ServiceOrderType GenerateSuspendCaseObligationWithIdProperty()
        {
            var suspend = GenerateSuspendCaseObligation();
            suspend.IDProperty = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = suspend
            };
        }
        /// <summary>
        /// Base for suspend-obligation orders. It uses the same day −100 to day +100 window around
        /// today as suspend-case, and DateToSpecified is set true.
        /// </summary>
        private static SuspendCaseObligationType GenerateSuspendCaseObligation()
        {
            var retVal = new SuspendCaseObligationType
            {
                Comment = StringGenerator.Generate(128),
                DateFrom = DateTime.Today.AddDays(-100),
                DateTo = DateTime.Today.AddDays(100),
                DateToSpecified = true,
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return retVal;
        }

        /// <summary>
        /// Two remove-case orders: one keyed by ID and one keyed by IDProperty.
        /// </summary>
        private static ServiceOrderType[] GenerateRemoveCases()
        {
            return new List<ServiceOrderType>
            {
                GenerateRemoveCaseWithId(),
                GenerateRemoveCaseWithIdProperty()
            }.ToArray();
        }
        /// <summary>
        /// The base sets neither identifier, so this order carries ID alone.
        /// </summary>
        private static ServiceOrderType GenerateRemoveCaseWithId()
        {
            var remove = GenerateRemoveCase();
            remove.ID = Guid.NewGuid().ToString();

            return new ServiceOrderType
            {
                Item = remove
            };
        }
        /// <summary>
        /// This order carries IDProperty alone, on its own base instance.
        /// </summary>
        private static ServiceOrderType GenerateRemoveCaseWithIdProperty()
        {
            var remove = GenerateRemoveCase();
            remove.IDProperty = Guid.NewGuid().ToString();

            return new ServiceOrderType
            {
                Item = remove
            };
        }
        /// <summary>
        /// Base for remove-case orders: only an OrderID and a NotifyDebtor block, because removal
        /// needs no case payload.
        /// </summary>
        private static RemoveCaseType GenerateRemoveCase()
        {
            var retVal = new RemoveCaseType
            {
                OrderID = Guid.NewGuid().ToString(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor()
            };

            return retVal;
        }

        /// <summary>
        /// Two update-case orders that differ by debtor kind: consumer first, then legal person.
        /// </summary>
        private static ServiceOrderType[] GenerateUpdateCases()
        {
            return new List<ServiceOrderType>
            {
                GenerateUpdateCaseTypeConsumer(),
                GenerateUpdateCaseTypeLegalPerson()
            }.ToArray();
        }

        /// <summary>
        /// Update-case order whose case has a legal-person debtor. The case always gets a new ID
        /// from the case factory, and update orders never set IDProperty.
        /// </summary>
        private static ServiceOrderType GenerateUpdateCaseTypeLegalPerson()
        {
            var retVal = new UpdateCaseType
            {
                Case = GenerateCaseInTypeDebtorLegalPerson(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return new ServiceOrderType
            {
                Item = retVal
            };
        }

        /// <summary>
        /// Update-case order whose case has a consumer debtor; apart from the debtor, its structure
        /// matches the legal-person variant.
        /// </summary>
        private static ServiceOrderType GenerateUpdateCaseTypeConsumer()
        {
            var retVal = new UpdateCaseType
            {
                Case = GenerateCaseInTypeDebtoryConsumer(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return new ServiceOrderType
            {
                Item = retVal
            };
        }

        /// <summary>
        /// Two add-case orders: consumer debtor first, legal-person debtor second.
        /// </summary>
        private static ServiceOrderType[] GenerateAddCases()
        {
            return new List<ServiceOrderType>
            {
                GenerateAddCaseConsumer(),
                GenerateAddCaseLegalPerson()
            }.ToArray();
        }

        /// <summary>
        /// Add-case order with a legal-person debtor. It shares the case factory with the update
        /// orders, so add and update payloads match apart from the wrapper type.
        /// </summary>
        private static ServiceOrderType GenerateAddCaseLegalPerson()
        {
            var retVal = new AddCaseType
            {
                Case = GenerateCaseInTypeDebtorLegalPerson(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return new ServiceOrderType
            {
                Item = retVal
            };
        }

        /// <summary>
        /// Builds the debtor notification block that nearly every service order attaches. It holds
        /// three postal addresses, three registered addresses, three e-mail addresses and three SMS
        /// numbers. Every element is generated separately, so no two orders share an address or
        /// contact.
        /// </summary>
        private static AddInformationTypeNotifyDebtor GenerateAddInformationTypeNotifyDebtor()
        {
            // Each SMS entry comes from Next(500000000, 699999999), whose upper bound is
            // exclusive. The result is therefore a nine-digit integer from 500000000 to 699999998,
            // for example 612345678, converted to its decimal string.
            var retVal = new AddInformationTypeNotifyDebtor
            {
                Address = new[]
                {
                    GenerateAddressType(),
                    GenerateAddressType(),
                    GenerateAddressType()
                },
                AddressRegistered = new[]
                {
                    GenerateAddressType(),
                    GenerateAddressType(),
                    GenerateAddressType()
                },
                Email = new[]
                {
                    GenerateEmailAddress(),
                    GenerateEmailAddress(),
                    GenerateEmailAddress()
                },
                Sms = new[]
                {
                    new Random().Next(500000000, 699999999).ToString(),
                    new Random().Next(500000000, 699999999).ToString(),
                    new Random().Next(500000000, 699999999).ToString(),
                }
            };

            return retVal;
        }

        /// <summary>
        /// Builds an address of six letters, one from GenerateCapitalLetter followed by five from
        /// GenerateSmallLetter, and then a fixed domain suffix. The local part is always exactly
        /// six characters and starts with a capital.
        /// </summary>
        private static string GenerateEmailAddress()
        {
            return
                $"{StringGenerator.GenerateCapitalLetter()}{StringGenerator.GenerateSmallLetter()}{StringGenerator.GenerateSmallLetter()}{StringGenerator.GenerateSmallLetter()}{StringGenerator.GenerateSmallLetter()}{StringGenerator.GenerateSmallLetter()}@mail.example";
        }

        /// <summary>
        /// Add-case order with a consumer debtor; it is the first entry returned by
        /// GenerateAddCases.
        /// </summary>
        private static ServiceOrderType GenerateAddCaseConsumer()
        {
            var retVal = new AddCaseType
            {
                Case = GenerateCaseInTypeDebtoryConsumer(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return new ServiceOrderType
            {
                Item = retVal
            };
        }

        /// <summary>
        /// Takes a base case from GenerateCaseInType and attaches a consumer debtor. The base
        /// leaves Debtor empty, so this step is what fills it.
        /// </summary>
        private static CaseInType GenerateCaseInTypeDebtoryConsumer()
        {
            var retVal = GenerateCaseInType();
            retVal.Debtor = GenerateDebtorTypeConsumer();

            return retVal;
        }

        /// <summary>
        /// Same as the consumer variant, except that the debtor attached is a legal person with
        /// stakeholders.
        /// </summary>
        private static CaseInType GenerateCaseInTypeDebtorLegalPerson()
        {
            var retVal = GenerateCaseInType();
            retVal.Debtor = GenerateDebtorTypeLegalPerson();

            return retVal;
        }

        /// <summary>
        /// Builds a legal-person debtor that fills every field of the record: personal and company
        /// identifiers, two addresses, two persons and two stakeholders. Birthday is today minus 20
        /// years, with BirthdaySpecified set true. Selvimex is always the literal "01".
        /// </summary>
        private static DebtorType GenerateDebtorTypeLegalPerson()
        {
            var debtor = new LegalPersonType
            {
                Address = GenerateAddressType(),
                Birthday = DateTime.Today.AddYears(-20),
                BirthdaySpecified = true,
                Citizenship = StringGenerator.Generate(20),
                DocumentNumber = StringGenerator.Generate(128),
                DocumentSeries = StringGenerator.Generate(64),
                DocumentType = StringGenerator.Generate(32),
                Selvimex = "01",
                FirstName = StringGenerator.Generate(32),
                Name = StringGenerator.Generate(32),
                Nip = NIPGenerator.Generate(),
                Persons = GeneratePersonTypePersons(),
                Pesel = PESELGenerator.Generate(),
                RegistryName = StringGenerator.Generate(32),
                Regon = REGONGenerator.Generate(),
                SeatAddress = GenerateAddressType(),
                SecondName = StringGenerator.Generate(32),
                RegistrationNumber = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(32),
                Stakeholders = GenerateStakeholdersType()
            };

            // The DebtorType wrapper holds the concrete record in Item, so the consumer and
            // legal-person variants pass through the same DebtorType shape.
            return new DebtorType
            {
                Item = debtor
            };
        }

        /// <summary>
        /// Always two stakeholders. They are generated separately, so their identifiers and nested
        /// persons differ.
        /// </summary>
        private static StakeholdersTypeStakeholder[] GenerateStakeholdersType()
        {
            return new List<StakeholdersTypeStakeholder>
            {
                GenerateStakeholdersTypeStakeholder(),
                GenerateStakeholdersTypeStakeholder()
            }.ToArray();
        }
        /// <summary>
        /// A stakeholder carries the same fields as the legal-person debtor except the nested
        /// stakeholders list, which keeps the generated structure from repeating inside itself.
        /// </summary>
        private static StakeholdersTypeStakeholder GenerateStakeholdersTypeStakeholder()
        {
            return new StakeholdersTypeStakeholder
            {
                Address = GenerateAddressType(),
                Birthday = DateTime.Today.AddYears(-20),
                BirthdaySpecified = true,
                Citizenship = StringGenerator.Generate(20),
                DocumentNumber = StringGenerator.Generate(128),
                DocumentSeries = StringGenerator.Generate(64),
                DocumentType = StringGenerator.Generate(32),
                Selvimex = "01",
                FirstName = StringGenerator.Generate(32),
                Name = StringGenerator.Generate(32),
                Nip = NIPGenerator.Generate(),
                Persons = GeneratePersonTypePersons(),
                Pesel = PESELGenerator.Generate(),
                RegistryName = StringGenerator.Generate(32),
                Regon = REGONGenerator.Generate(),
                SeatAddress = GenerateAddressType(),
                SecondName = StringGenerator.Generate(32),
                RegistrationNumber = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(32)
            };
        }

        /// <summary>
        /// Base case shared by the add and update case orders. It has two obligations (one keyed by
        /// ID, one by IDProperty), two properties and a fresh case ID. Blocked is true when Next()
        /// is even; Next() is never negative, so true and false are about equally likely.
        /// </summary>
        private static CaseInType GenerateCaseInType()
        {
            var retVal = new CaseInType
            {
                Blocked = new Random().Next()%2 == 0,
                CaseObligations = GenerateCaseObligations(),
                ID = Guid.NewGuid().ToString(),
                Properties = GeneratePropertiesTypeProperties()
            };

            return retVal;
        }

        /// <summary>
        /// Always two properties, each generated separately; this helper supplies the Properties
        /// arrays across input and output objects.
        /// </summary>
        private static PropertiesTypeProperty[] GeneratePropertiesTypeProperties()
        {
            return new List<PropertiesTypeProperty>
            {
                GeneratePropertiesTypeProperty(),
                GeneratePropertiesTypeProperty()
            }.ToArray();
        }

        /// <summary>
        /// A property is a name and value pair, both generated text built with the same argument of
        /// 128.
        /// </summary>
        private static PropertiesTypeProperty GeneratePropertiesTypeProperty()
        {
            return new PropertiesTypeProperty
            {
                Name = StringGenerator.Generate(128),
                Value = StringGenerator.Generate(128)
            };
        }

        /// <summary>
        /// Builds a consumer debtor whose fields mirror the legal-person debtor without
        /// stakeholders: names, documents, NIP, PESEL, REGON, two addresses and two persons.
        /// Birthday is today minus 20 years.
        /// </summary>
        private static DebtorType GenerateDebtorTypeConsumer()
        {
            var debtor = new ConsumerType
            {
                Address = GenerateAddressType(),
                Birthday = DateTime.Today.AddYears(-20),
                BirthdaySpecified = true,
                Citizenship = StringGenerator.Generate(20),
                DocumentNumber = StringGenerator.Generate(128),
                DocumentSeries = StringGenerator.Generate(64),
                DocumentType = StringGenerator.Generate(32),
                Selvimex = "01",
                FirstName = StringGenerator.Generate(32),
                Name = StringGenerator.Generate(32),
                Nip = NIPGenerator.Generate(),
                Persons = GeneratePersonTypePersons(),
                Pesel = PESELGenerator.Generate(),
                RegistryName = StringGenerator.Generate(32),
                Regon = REGONGenerator.Generate(),
                SeatAddress = GenerateAddressType(),
                SecondName = StringGenerator.Generate(32),
                RegistrationNumber = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(32)
            };

            return new DebtorType
            {
                Item = debtor
            };
        }

        /// <summary>
        /// Always two persons, each built separately.
        /// </summary>
        private static PersonsTypePerson[] GeneratePersonTypePersons()
        {
            return new List<PersonsTypePerson>
            {
                GeneratePersonsTypePerson(),
                GeneratePersonsTypePerson()
            }.ToArray();
        }

        /// <summary>
        /// A person holds first, second and surname plus a role, all generated text.
        /// </summary>
        private static PersonsTypePerson GeneratePersonsTypePerson()
        {
            return new PersonsTypePerson
            {
                FirstName = StringGenerator.Generate(32),
                Role = StringGenerator.Generate(32),
                SecondName = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(32)
            };
        }

        /// <summary>
        /// Two obligations per case: the first keyed by ID, the second by IDProperty, so both
        /// identification styles appear inside a case.
        /// </summary>
        private static CaseObligationsTypeCaseObligation[] GenerateCaseObligations()
        {
            return new List<CaseObligationsTypeCaseObligation>
            {
                GenerateCaseObligationTypeCaseObligationWithId(),
                GenerateCaseObligationTypeCaseObligationWithIdProperty()
            }.ToArray();
        }

        /// <summary>
        /// Adds an ID to a fresh obligation; IDProperty stays unset.
        /// </summary>
        private static CaseObligationsTypeCaseObligation GenerateCaseObligationTypeCaseObligationWithId()
        {
            var retVal = GenerateCaseObligationTypeCaseObligation();
            retVal.ID = Guid.NewGuid().ToString();
            return retVal;
        }

        /// <summary>
        /// Adds an IDProperty to a fresh obligation; ID stays unset.
        /// </summary>
        private static CaseObligationsTypeCaseObligation GenerateCaseObligationTypeCaseObligationWithIdProperty()
        {
            var retVal = GenerateCaseObligationTypeCaseObligation();
            retVal.IDProperty = Guid.NewGuid().ToString();
            return retVal;
        }

        /// <summary>
        /// Obligation base with dates relative to today as day 0: payment date at day −150, call
        /// sent at day −100 and suspension end at day +100, so the payment date comes before the
        /// call. Arrears and Debt are independent PLN amounts in [0, 100), which means arrears may
        /// exceed debt. Only SuspendedTo has its Specified flag set here.
        /// </summary>
        private static CaseObligationsTypeCaseObligation GenerateCaseObligationTypeCaseObligation()
        {
            var retVal = new CaseObligationsTypeCaseObligation
            {
                Arrears = new MoneyType
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                CallSent = DateTime.Today.AddDays(-100),
                Debt = new MoneyType
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                Objections = StringGenerator.Generate(50),
                PaymentDate = DateTime.Today.AddDays(-150),
                Properties = GeneratePropertiesTypeProperties(),
                Proceedings = StringGenerator.Generate(50),
                SuspendedTo = DateTime.Today.AddDays(100),
                SuspendedToSpecified = true,
                Title = StringGenerator.Generate(20),
                Type = StringGenerator.Generate(20)
            };

            return retVal;
        }

        /// <summary>
        /// The five search orders, one of each kind: legal person, consumer, document, the caller's
        /// own record, and registry.
        /// </summary>
        private static SearchOrderType[] GenerateSearchOrders()
        {
            return new List<SearchOrderType>
            {
                GenerateSearchLegalPerson(),
                GenerateSearchConsumer(),
                GenerateSearchDocument(),
                GenerateSearchMe(),
                GenerateSearchRegistry()
            }.ToArray();
        }

        /// <summary>
        /// The registry search carries nothing beyond an OrderID.
        /// </summary>
        private static SearchOrderType GenerateSearchRegistry()
        {
            var retVal = new SearchRegistryType
            {
                OrderID = Guid.NewGuid().ToString()
            };

            return new SearchOrderType
            {
                Item = retVal
            };
        }

        /// <summary>
        /// The self search likewise carries only an OrderID.
        /// </summary>
        private static SearchOrderType GenerateSearchMe()
        {
            var retVal = new SearchMeType
            {
                OrderID = Guid.NewGuid().ToString()
            };

            return new SearchOrderType
            {
                Item = retVal
            };
        }

        /// <summary>
        /// Document search by first name and surname.
        /// </summary>
        private static SearchOrderType GenerateSearchDocument()
        {
            var retVal = new SearchDocumentType
            {
                FirstName = StringGenerator.Generate(32),
                OrderID = Guid.NewGuid().ToString(),
                Surname = StringGenerator.Generate(64)
            };

            return new SearchOrderType
            {
                Item = retVal
            };
        }

        /// <summary>
        /// Consumer search by PESEL, with both authorization dates set to today. Only
        /// ActAuthorizationDate has a Specified flag set here.
        /// </summary>
        private static SearchOrderType GenerateSearchConsumer()
        {
            var retVal = new SearchConsumerType
            {
                ActAuthorizationDate = DateTime.Today,
                AuthorizationDate = DateTime.Today,
                OrderID = Guid.NewGuid().ToString(),
                Pesel = PESELGenerator.Generate(),
                ActAuthorizationDateSpecified = true
            };

            return new SearchOrderType
            {
                Item = retVal
            };
        }

        /// <summary>
        /// Legal-person search by NIP. Its act authorization date is today, with the Specified flag
        /// set true.
        /// </summary>
        private static SearchOrderType GenerateSearchLegalPerson()
        {
            var retVal = new SearchLegalPersonType
            {
                ActAuthorizationDate = DateTime.Today,
                Nip = NIPGenerator.Generate(),
                OrderID = Guid.NewGuid().ToString(),
                ActAuthorizationDateSpecified = true
            };

            return new SearchOrderType
            {
                Item = retVal
            };
        }

        /// <summary>
        /// Management orders: seven single orders of the Get kind, followed by two
        /// change-information-owner and two change-case-owner orders, 11 in total. Each wrapper
        /// carries ItemElementName so the element name is fixed explicitly rather than inferred
        /// from the item type.
        /// </summary>
        private static ManagementOrderType[] GenerateManagementOrders()
        {
            var retVal = new List<ManagementOrderType>
            {
                GenerateManagementGetDisclosureReports(),
                GenerateManagementGetDisclosureReport(),
                GenerateManagementGetCases(),
                GenerateManagementGetInformations(),
                GenerateManagementGetMonitorConditions(),
                GenerateManagementGetCaseValidationEvents(),
                GenerateManagementGetInformationValidationEvents()

            };
            // The owner-change builders return arrays, so they are appended after the initializer;
            // their pairs differ by ID versus IDProperty.
            retVal.AddRange(GenerateManagementsChangeInformationOwner());
            retVal.AddRange(GenerateManagementsChangeCaseOwner());
            return retVal.ToArray();
        }

        /// <summary>
        /// The payload is a bare OrderBaseType, which is also used for case validation events and
        /// monitor conditions. ItemElementName is therefore the only thing that tells these three
        /// orders apart.
        /// </summary>
        private static ManagementOrderType GenerateManagementGetInformationValidationEvents()
        {
            var retVal = new OrderBaseType
            {
                OrderID = Guid.NewGuid().ToString()
            };

            return new ManagementOrderType
            {
                Item = retVal,
                ItemElementName = ManagementOrderItemChoiceType.GetInformationValidationEvents
            };
        }

        /// <summary>
        /// Same bare OrderBaseType as its neighbors; the tag GetCaseValidationEvents marks which
        /// order this is.
        /// </summary>
        private static ManagementOrderType GenerateManagementGetCaseValidationEvents()
        {
            var retVal = new OrderBaseType
            {
                OrderID = Guid.NewGuid().ToString()
            };

            return new ManagementOrderType
            {
                Item = retVal,
                ItemElementName = ManagementOrderItemChoiceType.GetCaseValidationEvents
            };
        }

        /// <summary>
        /// Same bare OrderBaseType again; the tag GetMonitorConditions marks which order this is.
        /// </summary>
        private static ManagementOrderType GenerateManagementGetMonitorConditions()
        {
            var retVal = new OrderBaseType
            {
                OrderID = Guid.NewGuid().ToString()
            };

            return new ManagementOrderType
            {
                Item = retVal,
                ItemElementName = ManagementOrderItemChoiceType.GetMonitorConditions
            };
        }

        /// <summary>
        /// GetInformations order whose filter fills every criterion, so every optional filter
        /// element is present.
        /// </summary>
        private static ManagementOrderType GenerateManagementGetInformations()
        {
            // Each range keeps From below To: From is in [0, 100) and To is in [200, 300). For
            // example, draws of 0.25 and 0.6 give 25 and 260. Each date From is today minus
            // Next(100), which is 0 to 99 days back, while To is today, so From never comes after
            // To and equals it when the draw is 0. DebtorType is fixed at 1, and each boolean is a
            // coin flip on an even Next().
            var retVal = new GetInformationsType
            {
                OrderID = Guid.NewGuid().ToString(),
                FilterCriteria = new InformationFilterType
                {
                    ArrearsCurrency = "PLN",
                    ArrearsFrom = (decimal)(new Random().NextDouble() * 100),
                    ArrearsTo = (decimal)(new Random().NextDouble() * 100) + 200,
                    CustomNumber = StringGenerator.Generate(128),
                    DebtCurrency = "PLN",
                    DebtFrom = (decimal)(new Random().NextDouble() * 100),
                    DebtTo = (decimal)(new Random().NextDouble() * 100) + 200,
                    DebtorCompany = StringGenerator.Generate(128),
                    DebtorFirstName = StringGenerator.Generate(32),
                    DebtorNIP = NIPGenerator.Generate(),
                    DebtorPesel = PESELGenerator.Generate(),
                    DebtorRegon = REGONGenerator.Generate(),
                    DebtorSecondName = StringGenerator.Generate(32),
                    DebtorSurname = StringGenerator.Generate(64),
                    DebtorType = 1,
                    DebtorTypeSpecified = true,
                    InsertedFrom = DateTime.Today.AddDays(-new Random().Next(100)),
                    InsertedFromSpecified = true,
                    InsertedTo = DateTime.Today,
                    InsertedToSpecified = true,
                    LoginName = StringGenerator.Generate(256),
                    ModifiedFrom = DateTime.Today.AddDays(-new Random().Next(100)),
                    ModifiedTo = DateTime.Today,
                    ModifiedFromSpecified = true,
                    ModifiedToSpecified = true,
                    ObligationType = StringGenerator.Generate(128),
                    OrderBy = StringGenerator.Generate(128),
                    RahlNumber = StringGenerator.Generate(128),
                    Reservation = new Random().Next()%2 == 0,
                    Suspended = new Random().Next()%2 == 0,
                    DocumentDateFrom = DateTime.Today.AddDays(-new Random().Next(100)),
                    DocumentDateTo = DateTime.Today,
                    DocumentFirstName = StringGenerator.Generate(32),
                    DocumentName = StringGenerator.Generate(128),
                    DocumentNumber = StringGenerator.Generate(128),
                    DocumentSecondName = StringGenerator.Generate(32),
                    DocumentSeries = StringGenerator.Generate(64),
                    DocumentSurname = StringGenerator.Generate(32),
                    GetFabricatedDocument = new Random().Next()%2 == 0,
                    GetPaidObligation = new Random().Next()%2 == 0,
                    ObligationTitle = StringGenerator.Generate(128),
                    PaidDebtCurrency = "PLN",
                    PaidDebtFrom = (decimal)(new Random().NextDouble() * 100),
                    PaidDebtTo = (decimal)(new Random().NextDouble() * 100) + 200,
                    PaidDelayedDebtCurrency = "PLN",
                    PaidDelayedDebtFrom = (decimal)(new Random().NextDouble() * 100),
                    PaidDelayedDebtTo = (decimal)(new Random().NextDouble() * 100) + 200,
                    PaymentDateFrom = DateTime.Today.AddDays(-new Random().Next(100)),
                    PaymentDateTo = DateTime.Today,
                    ArrearsFromSpecified = true,
                    ArrearsToSpecified = true,
                    DebtFromSpecified = true,
                    DebtToSpecified = true,
                    ReservationSpecified = true,
                    DocumentDateFromSpecified = true,
                    DocumentDateToSpecified = true,
                    GetFabricatedDocumentSpecified = true,
                    GetPaidObligationSpecified = true,
                    PaidDebtFromSpecified = true,
                    PaidDebtToSpecified = true,
                    PaidDelayedDebtFromSpecified = true,
                    PaidDelayedDebtToSpecified = true,
                    PaymentDateFromSpecified = true,
                    PaymentDateToSpecified = true,
                    SuspendedSpecified = true
                }
            };

            // The element name is set explicitly to GetInformations to go with the
            // GetInformationsType payload.
            return new ManagementOrderType
            {
                Item = retVal,
                ItemElementName = ManagementOrderItemChoiceType.GetInformations
            };
        }

        /// <summary>
        /// Wraps the fully filtered GetCases payload with its matching choice tag.
        /// </summary>
        private static ManagementOrderType GenerateManagementGetCases()
        {
            var retVal = GenerateGetCasesType();

            return new ManagementOrderType
            {
                Item = retVal,
                ItemElementName = ManagementOrderItemChoiceType.GetCases
            };
        }

        /// <summary>
        /// Requests one disclosure report by a random ID, plus its own OrderID.
        /// </summary>
        private static ManagementOrderType GenerateManagementGetDisclosureReport()
        {
            var retVal = new GetDisclosureReportType
            {
                ID = Guid.NewGuid().ToString(),
                OrderID = Guid.NewGuid().ToString()
            };

            return new ManagementOrderType
            {
                Item = retVal,
                ItemElementName = ManagementOrderItemChoiceType.GetDisclosureReport
            };
        }

        /// <summary>
        /// Asks for reports from day −100 to day −50 relative to today, a 50-day range that ends in
        /// the past.
        /// </summary>
        private static ManagementOrderType GenerateManagementGetDisclosureReports()
        {
            var retVal = new GetDisclosureReportsType
            {
                DateFrom = DateTime.Today.AddDays(-100),
                DateTo = DateTime.Today.AddDays(-50),
                OrderID = Guid.NewGuid().ToString()
            };

            return new ManagementOrderType
            {
                Item = retVal,
                ItemElementName = ManagementOrderItemChoiceType.GetDisclosureReports
            };
        }
        /// <summary>
        /// Two change-information-owner orders, one keyed by ID and one by IDProperty. The shared
        /// tag is applied afterwards in one pass, so both wrappers always carry the same
        /// ItemElementName.
        /// </summary>
        private static ManagementOrderType[] GenerateManagementsChangeInformationOwner()
        {
            var orders = new List<ManagementOrderType>
            {
                new ManagementOrderType {Item = GenerateChangeInformationOwnerWithId()},
                new ManagementOrderType {Item = GenerateChangeInformationOwnerWithIdProperty()}
            };

            // The wrappers were created with only Item set; without this pass the choice tag would
            // stay at its default value.
            orders.ForEach(x => x.ItemElementName = ManagementOrderItemChoiceType.ChangeInformationOwner);

            return orders.ToArray();
        }
        /// <summary>
        /// Owner change identified by ID; the new owner is a generated login name.
        /// </summary>
        private static ChangeInformationOwnerType GenerateChangeInformationOwnerWithId()
        {
            var retVal = new ChangeInformationOwnerType
            {
                ID = Guid.NewGuid().ToString(),
                LoginName = StringGenerator.Generate(256),
                OrderID = Guid.NewGuid().ToString()
            };

            return retVal;
        }
        /// <summary>
        /// The IDProperty counterpart; its login name and OrderID are generated independently.
        /// </summary>
        private static ChangeInformationOwnerType GenerateChangeInformationOwnerWithIdProperty()
        {
            var retVal = new ChangeInformationOwnerType
            {
                IDProperty = Guid.NewGuid().ToString(),
                LoginName = StringGenerator.Generate(256),
                OrderID = Guid.NewGuid().ToString()
            };

            return retVal;
        }
        /// <summary>
        /// Two change-case-owner orders built the same way as the information-owner pair, with the
        /// tag applied after construction.
        /// </summary>
        private static ManagementOrderType[] GenerateManagementsChangeCaseOwner()
        {
            var orders = new List<ManagementOrderType>()
            {
                new ManagementOrderType {Item = GenerateChangeCaseOwnerTypeWithId()},
                new ManagementOrderType {Item = GenerateChangeCaseOwnerTypeWithIdProperty()}
            };

            // Sets the ChangeCaseOwner tag on both wrappers; each one was built without
            // ItemElementName.
            orders.ForEach(x => x.ItemElementName = ManagementOrderItemChoiceType.ChangeCaseOwner);

            return orders.ToArray();
        }

        /// <summary>
        /// Case owner change identified by ID.
        /// </summary>
        private static ChangeCaseOwnerType GenerateChangeCaseOwnerTypeWithId()
        {
            var retVal = new ChangeCaseOwnerType
            {
                ID = Guid.NewGuid().ToString(),
                LoginName = StringGenerator.Generate(256),
                OrderID = Guid.NewGuid().ToString()
            };

            return retVal;
        }

        /// <summary>
        /// Case owner change identified by IDProperty.
        /// </summary>
        private static ChangeCaseOwnerType GenerateChangeCaseOwnerTypeWithIdProperty()
        {
            var retVal = new ChangeCaseOwnerType
            {
                IDProperty = Guid.NewGuid().ToString(),
                LoginName = StringGenerator.Generate(256),
                OrderID = Guid.NewGuid().ToString()
            };

            return retVal;
        }

        /// <summary>
        /// Builds a GetCases order whose case filter sets every criterion.
        /// </summary>
        private static GetCasesType GenerateGetCasesType()
        {
            // It follows the same range rules as the information filter: From values are in [0,
            // 100), To values in [200, 300), dates are 0 to 99 days back up to today, and booleans
            // come from even or odd Next() draws. It adds SentCall and leaves out the document and
            // paid-debt criteria that only the information filter has.
            var retVal = new GetCasesType
            {
                OrderID = Guid.NewGuid().ToString(),
                FilterCriteria = new CaseFilterType
                {
                    ArrearsCurrency = "PLN",
                    ArrearsFrom = (decimal)(new Random().NextDouble() * 100),
                    ArrearsTo = (decimal)(new Random().NextDouble() * 100) + 200,
                    CustomNumber = StringGenerator.Generate(128),
                    DebtCurrency = "PLN",
                    DebtFrom = (decimal)(new Random().NextDouble() * 100),
                    DebtTo = (decimal)(new Random().NextDouble() * 100) + 200,
                    DebtorCompany = StringGenerator.Generate(128),
                    DebtorFirstName = StringGenerator.Generate(32),
                    DebtorNIP = NIPGenerator.Generate(),
                    DebtorPesel = PESELGenerator.Generate(),
                    DebtorRegon = REGONGenerator.Generate(),
                    DebtorSecondName = StringGenerator.Generate(32),
                    DebtorSurname = StringGenerator.Generate(64),
                    DebtorType = 1,
                    DebtorTypeSpecified = true,
                    InsertedFrom = DateTime.Today.AddDays(-new Random().Next(100)),
                    InsertedFromSpecified = true,
                    InsertedTo = DateTime.Today,
                    InsertedToSpecified = true,
                    LoginName = StringGenerator.Generate(256),
                    ModifiedFrom = DateTime.Today.AddDays(-new Random().Next(100)),
                    ModifiedTo = DateTime.Today,
                    ModifiedFromSpecified = true,
                    ModifiedToSpecified = true,
                    ObligationType = StringGenerator.Generate(128),
                    OrderBy = StringGenerator.Generate(128),
                    RahlNumber = StringGenerator.Generate(128),
                    Reservation = new Random().Next()%2 == 0,
                    SentCall = new Random().Next()%2 == 0,
                    Suspended = new Random().Next()%2 == 0,
                    ArrearsFromSpecified = true,
                    ArrearsToSpecified = true,
                    DebtFromSpecified = true,
                    DebtToSpecified = true,
                    ReservationSpecified = true,
                    SentCallSpecified = true,
                    SuspendedSpecified = true
                }
            };

            return retVal;
        }

        /// <summary>
        /// Shared by GenerateFullInput and GenerateFullOutput, so input and output headers have the
        /// same shape but different values on every call. Date is today at midnight, Version is the
        /// literal "2.0", and Number is a non-negative random integer written as text.
        /// </summary>
        private static HeaderType GenerateFullHeader()
        {
            var retVal = new HeaderType
            {
                Category = StringGenerator.Generate(256),
                ClientID = Guid.NewGuid().ToString(),
                Date = DateTime.Today.Date,
                Generator = StringGenerator.Generate(256),
                Number = new Random().Next().ToString(),
                Version = "2.0"
            };

            return retVal;
        }

        #endregion

        #region ToOutput


        /// <summary>
        /// Collects service responses for every service order kind: twelve kinds get three simple
        /// responses each, and the four monitor kinds get two each. The order of the AddRange calls
        /// fixes the order of the output array.
        /// </summary>
        private static ServiceResponseType[] GenerateServiceResponses()
        {
            var retVal = new List<ServiceResponseType>();
            retVal.AddRange(GenerateUnsuspendCaseObligationResponses());
            retVal.AddRange(GenerateSuspendCaseObligationResponses());
            retVal.AddRange(GenerateUnsuspendCaseResponses());
            retVal.AddRange(GenerateSuspendCaseResponses());
            retVal.AddRange(GenerateSuspendInformationResponses());
            retVal.AddRange(GenerateUnsuspendInformationResponses());
            retVal.AddRange(GenerateAddInformationResponses());
            retVal.AddRange(GenerateAddCaseResponses());
            retVal.AddRange(GenerateRemoveInformationResponses());
            retVal.AddRange(GenerateRemoveCaseResponses());
            retVal.AddRange(GenerateUpdateInformationResponses());
            retVal.AddRange(GenerateUpdateCaseResponses());
            retVal.AddRange(GenerateAddMonitorConditionResponses());
            retVal.AddRange(GenerateRemoveMonitorConditionResponses());
            retVal.AddRange(GenerateUpdateMonitorConditionResponses());
            retVal.AddRange(GenerateStopMonitorConditionResponses());
            return retVal.ToArray();
        }

        /// <summary>
        /// Takes a fresh success and failure pair and tags both entries AddMonitorCondition. The
        /// pair is newly built, so retagging it here affects no other group.
        /// </summary>
        private static ServiceResponseType[] GenerateAddMonitorConditionResponses()
        {
            var retVal = GenerateMonitorResponseTypes().ToList();
            // ServiceResponseType needs an explicit element name; the monitor builder leaves it
            // unset so that each caller can choose one.
            retVal.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.AddMonitorCondition);

            return retVal.ToArray();
        }
        /// <summary>
        /// Fresh monitor pair, tagged RemoveMonitorCondition.
        /// </summary>
        private static ServiceResponseType[] GenerateRemoveMonitorConditionResponses()
        {
            var retVal = GenerateMonitorResponseTypes().ToList();
            retVal.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.RemoveMonitorCondition);

            return retVal.ToArray();
        }
        /// <summary>
        /// Fresh monitor pair, tagged UpdateMonitorCondition.
        /// </summary>
        private static ServiceResponseType[] GenerateUpdateMonitorConditionResponses()
        {
            var retVal = GenerateMonitorResponseTypes().ToList();
            retVal.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.UpdateMonitorCondition);

            return retVal.ToArray();
        }
        /// <summary>
        /// Fresh monitor pair, tagged StopMonitorCondition.
        /// </summary>
        private static ServiceResponseType[] GenerateStopMonitorConditionResponses()
        {
            var retVal = GenerateMonitorResponseTypes().ToList();
            retVal.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.StopMonitorCondition);

            return retVal.ToArray();
        }

        /// <summary>
        /// Returns a failure response first and a success response second. Each has its own NIP and
        /// OrderID, so the two entries cannot be matched to each other or to any input order.
        /// </summary>
        private static ServiceResponseType[] GenerateMonitorResponseTypes()
        {
            // The failure carries the same fixed literal in both ErrorCode and ErrorMessage.
            var failResponse = new ServiceResponseType
            {
                Item = new MonitorResponseType
                {
                    Nip = NIPGenerator.Generate(),
                    OrderID = Guid.NewGuid().ToString(),
                    Item = new FailType
                    {
                        ErrorMessage = "222",
                        ErrorCode = "222"
                    }
                }
            };

            // The success value is a fresh Guid string.
            var successResponse = new ServiceResponseType
            {
                Item = new MonitorResponseType
                {
                    Nip = NIPGenerator.Generate(),
                    OrderID = Guid.NewGuid().ToString(),
                    Item = new SuccessType
                    {
                        Value = Guid.NewGuid().ToString()
                    }
                }
            };

            // The array is returned without ItemElementName; each caller assigns it.
            var list = new List<ServiceResponseType>
            {
                failResponse,
                successResponse
            };

            return list.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged UpdateInformation. Each call to GenerateAllSimpleResponses
        /// builds new objects, so the tag applies to this group only.
        /// </summary>
        private static ServiceResponseType[] GenerateUpdateInformationResponses()
        {
            var success = GenerateAllSimpleResponses().ToList();

            // The same ForEach tagging pattern repeats for each simple response kind below; only
            // the enum value changes.
            success.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.UpdateInformation);

            return success.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged UpdateCase.
        /// </summary>
        private static ServiceResponseType[] GenerateUpdateCaseResponses()
        {
            var success = GenerateAllSimpleResponses().ToList();

            success.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.UpdateCase);

            return success.ToArray();
        }


        /// <summary>
        /// Three simple responses tagged RemoveInformation.
        /// </summary>
        private static ServiceResponseType[] GenerateRemoveInformationResponses()
        {
            var success = GenerateAllSimpleResponses().ToList();

            success.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.RemoveInformation);

            return success.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged RemoveCase.
        /// </summary>
        private static ServiceResponseType[] GenerateRemoveCaseResponses()
        {
            var success = GenerateAllSimpleResponses().ToList();

            success.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.RemoveCase);

            return success.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged AddInformation.
        /// </summary>
        private static ServiceResponseType[] GenerateAddInformationResponses()
        {
            var success = GenerateAllSimpleResponses().ToList();

            success.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.AddInformation);

            return success.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged AddCase.
        /// </summary>
        private static ServiceResponseType[] GenerateAddCaseResponses()
        {
            var success = GenerateAllSimpleResponses().ToList();

            success.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.AddCase);

            return success.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged UnsuspendInformation.
        /// </summary>
        private static ServiceResponseType[] GenerateUnsuspendInformationResponses()
        {
            var success = GenerateAllSimpleResponses().ToList();

            success.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.UnsuspendInformation);

            return success.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged SuspendInformation.
        /// </summary>
        private static ServiceResponseType[] GenerateSuspendInformationResponses()
        {
            var success = GenerateAllSimpleResponses().ToList();

            success.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.SuspendInformation);

            return success.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged UnsuspendCaseObligation.
        /// </summary>
        private static ServiceResponseType[] GenerateUnsuspendCaseObligationResponses()
        {
            var success = GenerateAllSimpleResponses().ToList();

            success.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.UnsuspendCaseObligation);

            return success.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged SuspendCaseObligation.
        /// </summary>
        private static ServiceResponseType[] GenerateSuspendCaseObligationResponses()
        {
            var success = GenerateAllSimpleResponses().ToList();

            success.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.SuspendCaseObligation);

            return success.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged UnsuspendCase.
        /// </summary>
        private static ServiceResponseType[] GenerateUnsuspendCaseResponses()
        {
            var success = GenerateAllSimpleResponses().ToList();

            success.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.UnsuspendCase);

            return success.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged SuspendCase.
        /// </summary>
        private static ServiceResponseType[] GenerateSuspendCaseResponses()
        {
            var success = GenerateAllSimpleResponses().ToList();

            success.ForEach(x => x.ItemElementName = ServiceOrderItemChoiceType.SuspendCase);

            return success.ToArray();
        }

        /// <summary>
        /// Wraps the three objects from the out-parameter builder in service responses, in this
        /// order: the first ID success, the second ID success, then the IDProperty failure.
        /// ItemElementName is left for the caller.
        /// </summary>
        private static ServiceResponseType[] GenerateAllSimpleResponses()
        {
            SimpleResponseType responseWithBothIdAndSuccess;
            SimpleResponseType responseWithIdPropertyAndFail;
            SimpleResponseType responseWithIdAndSuccess;
            // The out-parameter overload is shared with the management-side wrapper, so both sides
            // get identical combinations of identifiers and outcomes.
            GenerateSimpleResponses(out responseWithBothIdAndSuccess, out responseWithIdPropertyAndFail,
                out responseWithIdAndSuccess);


            // A new array and new wrappers on every call, which is what lets each caller retag its
            // entries independently.
            return new[]
            {
                new ServiceResponseType
                {
                    Item = responseWithBothIdAndSuccess
                },

                new ServiceResponseType
                {
                    Item = responseWithIdAndSuccess
                },
                new ServiceResponseType
                {
                    Item = responseWithIdPropertyAndFail
                }
            };
        }

        /// <summary>
        /// Six search responses: a failure for SearchMe, a failure and a success for
        /// SearchRegistry, then successes for consumer, document and legal-person searches. Each
        /// entry sets its SearchOrderItemChoiceType explicitly.
        /// </summary>
        private static SearchResponseType[] GenerateSearchResponses()
        {
            return new List<SearchResponseType>
            {
                new SearchResponseType
                {
                    // SearchMe is paired with a disclosure report failure rather than a success.
                    Item = GenerateSearchMeResponse(),
                    ItemElementName = SearchOrderItemChoiceType.SearchMe
                },
                new SearchResponseType
                {
                    Item = GenerateSearchRegistryResponseFail(),
                    ItemElementName = SearchOrderItemChoiceType.SearchRegistry
                },
                new SearchResponseType
                {
                    Item = GenerateSearchRegistryResponseSuccess(),
                    ItemElementName = SearchOrderItemChoiceType.SearchRegistry
                },
                new SearchResponseType
                {
                    Item = GenerateSearchConsumerResponse(),
                    ItemElementName = SearchOrderItemChoiceType.SearchConsumer
                },
                new SearchResponseType
                {
                    Item = GenerateSearchDocumentResponse(),
                    ItemElementName = SearchOrderItemChoiceType.SearchDocument
                },
                new SearchResponseType
                {
                    Item = GenerateSearchLegalPersonResponse(),
                    ItemElementName = SearchOrderItemChoiceType.SearchLegalPerson
                }
            }.ToArray();
        }

        /// <summary>
        /// Returns the same failure shape as the disclosure report failure builder; no success
        /// variant exists for this search.
        /// </summary>
        private static DisclosureReportResponseType GenerateSearchMeResponse()
        {
            return GenerateDisclosureReportResponseTypeFail();
        }

        /// <summary>
        /// Registry failure whose ErrorCode and ErrorMessage hold the same fixed literal.
        /// </summary>
        private static SearchRegistryResponseType GenerateSearchRegistryResponseFail()
        {
            return new SearchRegistryResponseType
            {
                Item = new FailType
                {
                    ErrorCode = "111",
                    ErrorMessage = "111"
                },
                OrderID = Guid.NewGuid().ToString()
            };
        }

        /// <summary>
        /// Registry success that wraps one disclosure report, with its own OrderID.
        /// </summary>
        private static SearchRegistryResponseType GenerateSearchRegistryResponseSuccess()
        {
            return new SearchRegistryResponseType
            {
                Item = GenerateSearchRegistryResponseTypeSuccess(),
                OrderID = Guid.NewGuid().ToString()
            };
        }
        /// <summary>
        /// Returns a registry success payload whose Reports array holds exactly one report from
        /// GenerateDisclosureReportType, which builds its own obligations and debtors.
        /// </summary>
        private static SearchRegistryResponseTypeSuccess GenerateSearchRegistryResponseTypeSuccess()
        {
            #region PreBuild
            var consumerObligation = GenerateObligationInformationDrType();
            var legalPersonObligation = GenerateObligationInformationDrType();
            consumerObligation.Debtor = GenerateDebtorTypeConsumer();
            legalPersonObligation.Debtor = GenerateDebtorTypeLegalPerson();

            var consumerPaidObligation = GeneratePaidObligationInformationDrType();
            var legalPersonPaidObligation = GeneratePaidObligationInformationDrType();
            var entrepreneurPaidObligation = GeneratePaidObligationInformationDrType();
            consumerPaidObligation.Debtor = GeneratePaidObligationDebtorTypeConsumer();
            entrepreneurPaidObligation.Debtor = GeneratePaidObligationDebtorTypeEntrepreneur();
            legalPersonPaidObligation.Debtor = GeneratePaidObligationDebtorTypeLegalPerson();
            #endregion


            #region Full Response
            // The registry success payload carries a list of reports rather than a single one;
            // here the list has one element.
            var retVal = new SearchRegistryResponseTypeSuccess
            {
                Reports = new DisclosureReportType[]
                {
                    GenerateDisclosureReportType()
                }
            };

            #endregion


            return retVal;
        }

        /// <summary>
        /// Builds a complete disclosure report: one document information, two obligations (consumer
        /// and legal-person debtors) and three paid obligations (consumer, entrepreneur and
        /// legal-person debtors). It is used by the registry success and by the GetDisclosureReport
        /// management response.
        /// </summary>
        private static DisclosureReportType GenerateDisclosureReportType()
        {
            #region Pre Build

            // The obligation factory sets no debtor, so each obligation gets its debtor assigned
            // right after creation; the debtor kind is the only difference between the two.
            var consumerObligation = GenerateObligationInformationDrType();
            var legalPersonObligation = GenerateObligationInformationDrType();
            consumerObligation.Debtor = GenerateDebtorTypeConsumer();
            legalPersonObligation.Debtor = GenerateDebtorTypeLegalPerson();

            // Paid obligations follow the same pattern. The array below lists them as consumer,
            // entrepreneur, legal person, which differs from the order in which they are declared.
            var consumerPaidObligation = GeneratePaidObligationInformationDrType();
            var legalPersonPaidObligation = GeneratePaidObligationInformationDrType();
            var entrepreneurPaidObligation = GeneratePaidObligationInformationDrType();
            consumerPaidObligation.Debtor = GeneratePaidObligationDebtorTypeConsumer();
            entrepreneurPaidObligation.Debtor = GeneratePaidObligationDebtorTypeEntrepreneur();
            legalPersonPaidObligation.Debtor = GeneratePaidObligationDebtorTypeLegalPerson();

            #endregion


            // Created is 100 days before today, HasTruncatedInformations is a coin flip, and
            // Number is a non-negative random integer as text.
            var retVal = new DisclosureReportType
            {
                Created = DateTime.Today.AddDays(-100),
                HasTruncatedInformations = new Random().Next()%2 == 0,
                Number = new Random().Next().ToString(),
                Report = new DisclosureReportTypeReport
                {
                    DocumentInformations = new[]
                    {
                        GenerateDisclosureReportTypeReportDocumentInformation()
                    },
                    ObligationInformations = new[]
                    {
                        consumerObligation,
                        legalPersonObligation
                    },
                    PaidObligationInformations = new[]
                    {
                        consumerPaidObligation,
                        entrepreneurPaidObligation,
                        legalPersonPaidObligation
                    }
                }
            };

            return retVal;
        }

        /// <summary>
        /// Each call produces a new success report; the document and legal-person searches use the
        /// same builder.
        /// </summary>
        private static DisclosureReportResponseType GenerateSearchConsumerResponse()
        {
            return GenerateDisclosureReportResponseTypeSuccess();
        }

        private static DisclosureReportResponseType GenerateSearchDocumentResponse()
        {
            return GenerateDisclosureReportResponseTypeSuccess();
        }

        private static DisclosureReportResponseType GenerateSearchLegalPersonResponse()
        {
            return GenerateDisclosureReportResponseTypeSuccess();
        }

        /// <summary>
        /// Failure response whose ErrorCode and ErrorMessage hold the same fixed literal, with a
        /// fresh OrderID.
        /// </summary>
        private static DisclosureReportResponseType GenerateDisclosureReportResponseTypeFail()
        {
            return new DisclosureReportResponseType
            {
                Item = new FailType
                {
                    ErrorMessage = "555",
                    ErrorCode = "555"
                },
                OrderID = Guid.NewGuid().ToString()
            };
        }

        /// <summary>
        /// Builds the same report structure as GenerateDisclosureReportType, inline and wrapped
        /// with an OrderID. A change to the report layout has to be made in both places to keep
        /// them equal.
        /// </summary>
        private static DisclosureReportResponseType GenerateDisclosureReportResponseTypeSuccess()
        {
            #region Pre build

            var consumerObligation = GenerateObligationInformationDrType();
            var legalPersonObligation = GenerateObligationInformationDrType();


            consumerObligation.Debtor = GenerateDebtorTypeConsumer();
            legalPersonObligation.Debtor = GenerateDebtorTypeLegalPerson();

            var consumerPaidObligation = GeneratePaidObligationInformationDrType();
            var legalPersonPaidObligation = GeneratePaidObligationInformationDrType();
            var entrepreneurPaidObligation = GeneratePaidObligationInformationDrType();
            consumerPaidObligation.Debtor = GeneratePaidObligationDebtorTypeConsumer();
            entrepreneurPaidObligation.Debtor = GeneratePaidObligationDebtorTypeEntrepreneur();
            legalPersonPaidObligation.Debtor = GeneratePaidObligationDebtorTypeLegalPerson();

            #endregion

            #region Full Response

            // The report sits directly in Item, with its own Created date, coin-flip truncation
            // flag and random number, independent of every other report.
            var retVal = new DisclosureReportResponseType
            {
                Item = new DisclosureReportType
                {
                    Created = DateTime.Today.AddDays(-100),
                    HasTruncatedInformations = new Random().Next()%2 == 0,
                    Number = new Random().Next().ToString(),
                    Report = new DisclosureReportTypeReport
                    {
                        DocumentInformations = new[]
                        {
                            GenerateDisclosureReportTypeReportDocumentInformation()
                        },
                        ObligationInformations = new[]
                        {
                            consumerObligation,
                            legalPersonObligation
                        },
                        PaidObligationInformations = new[]
                        {
                            consumerPaidObligation,
                            entrepreneurPaidObligation,
                            legalPersonPaidObligation
                        }
                    }
                },
                OrderID = Guid.NewGuid().ToString()
            };

            #endregion
            return retVal;
        }

        /// <summary>
        /// Document information for reports. The StringGenerator arguments are smaller than in the
        /// input-side document factory (32, and 10 for Series). Number is a random integer as text,
        /// and the issue date is 50 days before today.
        /// </summary>
        private static DisclosureReportTypeReportDocumentInformation GenerateDisclosureReportTypeReportDocumentInformation()
        {
            var retVal = new DisclosureReportTypeReportDocumentInformation
            {
                Circumstances = StringGenerator.Generate(32),
                DrawerName = StringGenerator.Generate(32),
                DrawerOffice = StringGenerator.Generate(32),
                FirstName = StringGenerator.Generate(32),
                IssueDate = DateTime.Today.AddDays(-50),
                IssueDateSpecified = true,
                Name = StringGenerator.Generate(32),
                Number = new Random().Next().ToString(),
                Properties = GeneratePropertiesTypeProperties(),
                SecondName = StringGenerator.Generate(32),
                Series = StringGenerator.Generate(10),
                Surname = StringGenerator.Generate(32),
                Validator = StringGenerator.Generate(32)
            };

            return retVal;
        }

        /// <summary>
        /// Report-side paid obligation: two PLN amounts in [0, 100) and a provider. The debtor is
        /// left for the caller to set.
        /// </summary>
        private static PaidObligationInformationDRType GeneratePaidObligationInformationDrType()
        {
            var retVal = new PaidObligationInformationDRType()
            {
                Amount1 = new MoneyType
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                Amount2 = new MoneyType
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                Provider = GenerateProviderType()
            };

            return retVal;
        }

        /// <summary>
        /// Report-side obligation that mirrors the case obligation. It sets CallSentSpecified but
        /// no suspension date and adds a Provider. The debtor is left for the caller to set.
        /// </summary>
        private static ObligationInformationDRType GenerateObligationInformationDrType()
        {
            var retVal = new ObligationInformationDRType
            {
                Arrears = new MoneyType
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                CallSent = DateTime.Today.AddDays(-100),
                CallSentSpecified = true,
                Debt = new MoneyType
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                Objections = StringGenerator.Generate(50),
                PaymentDate = DateTime.Today.AddDays(-150),
                Properties = GeneratePropertiesTypeProperties(),
                Proceedings = StringGenerator.Generate(50),
                Title = StringGenerator.Generate(20),
                Type = StringGenerator.Generate(20),
                Provider = GenerateProviderType()
            };

            return retVal;
        }

        /// <summary>
        /// Provider record whose fields mirror the consumer debtor, plus an isConsumer flag that is
        /// true when Next() is even.
        /// </summary>
        private static ProviderType GenerateProviderType()
        {
            var retVal = new ProviderType
            {
                Address = GenerateAddressType(),
                Birthday = DateTime.Today.AddYears(-20),
                BirthdaySpecified = true,
                Citizenship = StringGenerator.Generate(20),
                DocumentNumber = StringGenerator.Generate(128),
                DocumentSeries = StringGenerator.Generate(64),
                DocumentType = StringGenerator.Generate(32),
                Selvimex = "01",
                FirstName = StringGenerator.Generate(32),
                Name = StringGenerator.Generate(32),
                Nip = NIPGenerator.Generate(),
                Persons = GeneratePersonTypePersons(),
                Pesel = PESELGenerator.Generate(),
                RegistryName = StringGenerator.Generate(32),
                Regon = REGONGenerator.Generate(),
                SeatAddress = GenerateAddressType(),
                SecondName = StringGenerator.Generate(32),
                RegistrationNumber = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(32),
                isConsumer = new Random().Next()%2 == 0
            };


            return retVal;
        }

        /// <summary>
        /// Builds the summary block. The three counts are converted with the invariant culture, so
        /// the text does not depend on the current thread culture. FatalError is created only when
        /// fatalError is true and is null otherwise.
        /// </summary>
        private static ResponseType GenerateResponse(int count, int success, int fail, bool fatalError)
        {
            // For the call in GenerateFullOutput, (123, 100, 23, false) gives OrderCount "123",
            // Success "100", Fail "23" and no FatalError.
            var retVal = new ResponseType
            {
                Fail = fail.ToString(CultureInfo.InvariantCulture),
                FatalError = fatalError ? new FailType
                {
                    ErrorCode = "666",
                    ErrorMessage = "666"
                } : null,
                OrderCount = count.ToString(CultureInfo.InvariantCulture),
                Success = success.ToString(CultureInfo.InvariantCulture)
            };

            return retVal;
        }

        /// <summary>
        /// Collects management responses for each management order kind. The owner changes add
        /// three simple responses each, and the report, case, information and validation-event
        /// builders add a pair each.
        /// </summary>
        private static ManagementResponseType[] GenerateManagementResponses()
        {
            var retVal = new List<ManagementResponseType>();

            retVal.AddRange(GenerateChangeCaseOwnerResponses());
            retVal.AddRange(GenerateChangeInformationOwnerResponses());
            retVal.AddRange(GenerateGetDisclosureReportResponses());
            retVal.AddRange(GenerateGetDisclosureReportsResponses());
            retVal.AddRange(GenerateGetCasesResponses());
            retVal.AddRange(GenerateGetInformationsResponses());
            retVal.AddRange(GenerateGetMonitorConditions());
            retVal.AddRange(GenerateGetCaseValidationEvents());
            retVal.AddRange(GenerateGetInformationValidationEvents());
            return retVal.ToArray();
        }

        /// <summary>
        /// Wraps the two validation-event responses (failure first, then success) and tags them
        /// GetInformationValidationEvents.
        /// </summary>
        private static ManagementResponseType[] GenerateGetInformationValidationEvents()
        {
            var list = GenerateValidationEventsResponseType().ToList();

            var retVal = new List<ManagementResponseType>();

            // A new wrapper is built for each response rather than retagging shared objects, so
            // the case variant below can wrap its own list without any interference.
            list.ForEach(x => retVal.Add(new ManagementResponseType
            {
                Item = x,
                ItemElementName = ManagementOrderItemChoiceType.GetInformationValidationEvents
            }));
            return retVal.ToArray();
        }

        /// <summary>
        /// Same wrapping as above, with the GetCaseValidationEvents tag.
        /// </summary>
        private static ManagementResponseType[] GenerateGetCaseValidationEvents()
        {
            var list = GenerateValidationEventsResponseType().ToList();

            var retVal = new List<ManagementResponseType>();

            list.ForEach(x => retVal.Add(new ManagementResponseType
            {
                Item = x,
                ItemElementName = ManagementOrderItemChoiceType.GetCaseValidationEvents
            }));
            return retVal.ToArray();
        }

        /// <summary>
        /// Returns a failure and then a success. The success lists three events covering every
        /// identifier combination: both ID and IDProperty, ID only, and IDProperty only.
        /// </summary>
        private static ValidationEventsResponseType[] GenerateValidationEventsResponseType()
        {
            var eventWithId = GenerateValidationEventTypeResponse();
            var eventWithIdProperty = GenerateValidationEventTypeResponse();
            // Identifiers are assigned after all three events exist; each event comes from the
            // same base, which sets neither identifier.
            var eventWithIdAndIdProperty = GenerateValidationEventTypeResponse();
            eventWithIdAndIdProperty.ID = Guid.NewGuid().ToString();
            eventWithIdAndIdProperty.IDProperty = Guid.NewGuid().ToString();

            eventWithId.ID = Guid.NewGuid().ToString();
            eventWithIdProperty.IDProperty = Guid.NewGuid().ToString();


            // The array order puts the event with both identifiers first.
            var success = new ValidationEventsResponseType
            {
                Item = new[] { eventWithIdAndIdProperty, eventWithId, eventWithIdProperty },
                OrderID = Guid.NewGuid().ToString()

            };

            // The failure uses a fixed code with a matching message text.
            var fail = new ValidationEventsResponseType
            {
                Item = new FailType
                {
                    ErrorCode = "444",
                    ErrorMessage = "error message 444"
                },
                OrderID = Guid.NewGuid().ToString()
            };
            // Failure comes before success in the returned array.
            return new[] { fail, success };
        }

        /// <summary>
        /// Base event with Code fixed at 1 and a generated description; identifiers are added by
        /// the caller.
        /// </summary>
        private static ValidationEventType GenerateValidationEventTypeResponse()
        {
            var retVal = new ValidationEventType
            {
                Code = 1,
                Description = StringGenerator.Generate(16),
            };


            return retVal;
        }

        /// <summary>
        /// Returns a GetInformations success and then a failure, both tagged GetInformations.
        /// </summary>
        private static ManagementResponseType[] GenerateGetInformationsResponses()
        {
            // The success reuses the input-side factories, so it holds one document information
            // and one paid obligation, neither of which has an identifier or a debtor.
            InformationsResponseType success = new InformationsResponseType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = new InformationsType() { DocumentInformations = new DocumentInformationType[] { GenerateDocumentInformationType() }, PaidObligationInformations = new PaidObligationInformationType[] { GeneratePaidObligationInformationType() } }
            };

            // Failure with a fixed error code and a generic message.
            InformationsResponseType failResponse = new InformationsResponseType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = new FailType()
                {
                    ErrorMessage = "error message",
                    ErrorCode = "123"
                }
            };
            return new[]
            {
                new ManagementResponseType
                {
                    Item = success,
                    ItemElementName = ManagementOrderItemChoiceType.GetInformations
                },
                new ManagementResponseType
                {
                    Item = failResponse,
                    ItemElementName = ManagementOrderItemChoiceType.GetInformations
                }
            };
        }

        /// <summary>
        /// Wraps the two case responses, from the ID builder and then the IDProperty builder, with
        /// the GetCases tag.
        /// </summary>
        private static ManagementResponseType[] GenerateGetCasesResponses()
        {
            var success = GenerateCasesResponseTypeSuccessWithId();
            var fail = GenerateCasesResponseTypeSuccessWithIdProperty();
            return new[]
            {
                new ManagementResponseType
                {
                    Item = success,
                    ItemElementName = ManagementOrderItemChoiceType.GetCases
                },
                new ManagementResponseType
                {
                    Item = fail,
                    ItemElementName = ManagementOrderItemChoiceType.GetCases
                }
            };
        }

        /// <summary>
        /// The success lists two fixed report identifier strings; the failure uses a fixed code and
        /// message. Success is placed first.
        /// </summary>
        private static ManagementResponseType[] GenerateGetDisclosureReportsResponses()
        {
            var SuccessResponse = new DisclosureReportsResponseType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = new string[] { "string1", "string2" }
            };

            var FailResponse = new DisclosureReportsResponseType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = new FailType() { ErrorCode = "666", ErrorMessage = "Error message" }
            };

            return new[]
            {
                new ManagementResponseType
                {
                    Item = SuccessResponse,
                    ItemElementName = ManagementOrderItemChoiceType.GetDisclosureReports
                },
                new ManagementResponseType
                {
                    Item = FailResponse,
                    ItemElementName = ManagementOrderItemChoiceType.GetDisclosureReports
                }
            };
        }

        /// <summary>
        /// Returns a success that carries one full report from GenerateDisclosureReportType,
        /// followed by a failure, both tagged GetDisclosureReport.
        /// </summary>
        private static ManagementResponseType[] GenerateGetDisclosureReportResponses()
        {
            DisclosureReportType report = GenerateDisclosureReportType();

            DisclosureReportResponseType responseSuccess = new DisclosureReportResponseType
            {
                Item = report,
                OrderID = Guid.NewGuid().ToString()
            };

            ManagementResponseType success = new ManagementResponseType
            {
                Item = responseSuccess,
                ItemElementName = ManagementOrderItemChoiceType.GetDisclosureReport
            };

            // The failure text and code match those used by the simple responses.
            FailType failure = new FailType()
            {
                ErrorCode = "666",
                ErrorMessage = "Devil's message"
            };

            DisclosureReportResponseType responseFail = new DisclosureReportResponseType
            {
                Item = failure,
                OrderID = Guid.NewGuid().ToString()
            };

            ManagementResponseType fail = new ManagementResponseType
            {
                Item = responseFail,
                ItemElementName = ManagementOrderItemChoiceType.GetDisclosureReport
            };

            return new[] { success, fail };
        }

        /// <summary>
        /// Three management simple responses tagged ChangeInformationOwner; each call builds a new
        /// set, so this tagging leaves the case-owner set untouched.
        /// </summary>
        private static ManagementResponseType[] GenerateChangeInformationOwnerResponses()
        {
            var responses = GenerateSimpleResponses().ToList();

            // ManagementResponseType needs the tag set; the builder returns the wrappers without
            // it.
            responses.ForEach(x => x.ItemElementName = ManagementOrderItemChoiceType.ChangeInformationOwner);

            return responses.ToArray();
        }

        /// <summary>
        /// Three management simple responses tagged ChangeCaseOwner.
        /// </summary>
        private static ManagementResponseType[] GenerateChangeCaseOwnerResponses()
        {
            var responses = GenerateSimpleResponses().ToList();

            responses.ForEach(x => x.ItemElementName = ManagementOrderItemChoiceType.ChangeCaseOwner);

            return responses.ToArray();
        }
        /// <summary>
        /// Management-side wrapper around the out-parameter builder. Its order differs from the
        /// service side: the second ID success, then the failure, then the first ID success.
        /// </summary>
        private static ManagementResponseType[] GenerateSimpleResponses()
        {
            SimpleResponseType responseWithBothIdAndSuccess;
            SimpleResponseType responseWithIdPropertyAndFail;
            SimpleResponseType responseWithIdAndSuccess;
            GenerateSimpleResponses(out responseWithBothIdAndSuccess, out responseWithIdPropertyAndFail, out responseWithIdAndSuccess);

            ManagementResponseType successModelA = new ManagementResponseType
            {
                Item = responseWithBothIdAndSuccess
            };

            ManagementResponseType successModelB = new ManagementResponseType
            {
                Item = responseWithIdAndSuccess
            };

            ManagementResponseType failModel = new ManagementResponseType
            {
                Item = responseWithIdPropertyAndFail
            };
            // The array order is set only here; the out-parameter names do not determine it.
            return new ManagementResponseType[] { successModelB, failModel, successModelA };
        }

        /// <summary>
        /// Produces three separate SimpleResponseType objects. The first out value carries ID with
        /// a success, the second carries IDProperty with a failure, and the third carries ID with a
        /// success. Every response has its own OrderID and identifier Guids.
        /// </summary>
        private static void GenerateSimpleResponses(out SimpleResponseType responseWithBothIdAndSuccess, out SimpleResponseType responseWithIdPropertyAndFail, out SimpleResponseType responseWithIdAndSuccess)
        {
            // Each success gets its own SuccessType instance, so changing one response's Item
            // value cannot affect the other.
            var success = new SuccessType
            {
                Value = Guid.NewGuid().ToString()
            };
            responseWithIdAndSuccess = new SimpleResponseType
            {
                ID = Guid.NewGuid().ToString(),
                OrderID = Guid.NewGuid().ToString(),
                Item = success
            };

            // The failure has a fixed code and message, the same ones used by the management
            // failures above.
            var fail = new FailType
            {
                ErrorCode = "666",
                ErrorMessage = "Devil's message"
            };
            responseWithIdPropertyAndFail = new SimpleResponseType
            {
                IDProperty = Guid.NewGuid().ToString(),
                OrderID = Guid.NewGuid().ToString(),
                Item = fail
            };
            // The second success is created separately from the first for the same reason: the two
            // responses must not share one instance.
            var success2 = new SuccessType
            {
                Value = Guid.NewGuid().ToString()
            };
            responseWithBothIdAndSuccess = new SimpleResponseType
            {
                ID = Guid.NewGuid().ToString(),
                OrderID = Guid.NewGuid().ToString(),
                Item = success2
            };
        }

        /// <summary>
        /// Entry point for the output side: returns an Output with every section populated. Like
        /// the input side, every call produces new random values.
        /// </summary>
        public static Schema.Output.Output GenerateFullOutput()
        {
            // The summary counts are fixed at 123 orders, 100 successes and 23 failures, with no
            // fatal error; they are not derived from the generated response arrays.
            return new Schema.Output.Output
            {
                Header = GenerateFullHeader(),
                ManagementResponses = GenerateManagementResponses(),
                SearchResponses = GenerateSearchResponses(),
                ServiceResponses = GenerateServiceResponses(),
                Response = GenerateResponse(123, 100, 23, false)
            };
        }

        #endregion
    }
}
