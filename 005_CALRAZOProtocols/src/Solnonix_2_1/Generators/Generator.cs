/*
 * Builds Solnonix 2.1 request and response object graphs with most optional members filled, using
 * random strings, GUID order IDs, generated identifiers and dates offset from today.
 * GenerateFullInput, GenerateAddCasse and GenerateFullOutput assemble a header plus arrays of
 * management, search and service entries. Each array comes from a chain of private builders that
 * ends in small leaf builders for addresses, properties, persons, debtors and money amounts.
 * Shared builders return new instances on each call, so a caller can retag its own copies or add
 * identifiers to them without changing any other entry. Nothing is kept between calls: values come
 * from the helper generators, new Random instances, Guid.NewGuid, DateTime.Today or fixed
 * literals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CALRAZO.Protocols.Generators.Common;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Input;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Output;
using AddCaseType = CALRAZO.Protocols.Solnonix_2_1.Schema.Input.AddCaseType;
using AddInformationType = CALRAZO.Protocols.Solnonix_2_1.Schema.Input.AddInformationType;
using AddInformationTypeNotifyDebtor = CALRAZO.Protocols.Solnonix_2_1.Schema.Input.AddInformationTypeNotifyDebtor;
using ChangeOwnerType = CALRAZO.Protocols.Solnonix_2_1.Schema.Input.ChangeOwnerType;
using DisclosureReportResponseType = CALRAZO.Protocols.Solnonix_2_1.Schema.Output.DisclosureReportResponseType;
using DisclosureReportsResponseType = CALRAZO.Protocols.Solnonix_2_1.Schema.Output.DisclosureReportsResponseType;
using DisclosureReportType = CALRAZO.Protocols.Solnonix_2_1.Schema.Output.DisclosureReportType;
using DisclosureReportTypeReport = CALRAZO.Protocols.Solnonix_2_1.Schema.Output.DisclosureReportTypeReport;
using DisclosureReportTypeReportDocumentInformation = CALRAZO.Protocols.Solnonix_2_1.Schema.Output.DisclosureReportTypeReportDocumentInformation;
using FailType = CALRAZO.Protocols.Solnonix_2_1.Schema.Output.FailType;
using GetCasesType = CALRAZO.Protocols.Solnonix_2_1.Schema.Input.GetCasesType;
using GetDisclosureReportsType = CALRAZO.Protocols.Solnonix_2_1.Schema.Input.GetDisclosureReportsType;
using GetDisclosureReportType = CALRAZO.Protocols.Solnonix_2_1.Schema.Input.GetDisclosureReportType;
using GetInformationsType = CALRAZO.Protocols.Solnonix_2_1.Schema.Input.GetInformationsType;
using HeaderType = CALRAZO.Protocols.Solnonix_2_1.Schema.Common.HeaderType;
using Input = CALRAZO.Protocols.Solnonix_2_1.Schema.Input.Input;
using InformationsType = CALRAZO.Protocols.Solnonix_2_1.Schema.Output.InformationsType;
using MonitorResponseType = CALRAZO.Protocols.Solnonix_2_1.Schema.Output.MonitorResponseType;
using Output = CALRAZO.Protocols.Solnonix_2_1.Schema.Output.Output;
using ResponseType = CALRAZO.Protocols.Solnonix_2_1.Schema.Output.ResponseType;
using SuccessType = CALRAZO.Protocols.Solnonix_2_1.Schema.Output.SuccessType;
using ValidationEventsResponseType = CALRAZO.Protocols.Solnonix_2_1.Schema.Output.ValidationEventsResponseType;
using ValidationEventType = CALRAZO.Protocols.Solnonix_2_1.Schema.Output.ValidationEventType;

namespace CALRAZO.Protocols.Solnonix_2_1.Generators
{
    public partial class Generator
    {
        /// <summary>
        /// Fills all four top-level sections of a request: the header, then the management, search
        /// and service order arrays. Object initializer members are evaluated in the order written,
        /// so the header's random draws come first, but no later member reads an earlier one. Each
        /// call returns a completely new graph with fresh GUIDs, random text and generated
        /// identifiers.
        /// </summary>
        public static Input GenerateFullInput()
        {
            return new Input
            {
                Header = GenerateFullHeader(),
                ManagementOrders = GenerateManagementOrders(),
                SearchOrders = GenerateSearchOrders(),
                ServiceOrders = GenerateServiceOrders()
            };
        }

        /// <summary>
        /// Builds a minimal request that holds only a header and a single consumer add-case service
        /// order; ManagementOrders and SearchOrders are left unset. The array is sized to exactly
        /// one slot before index 0 is filled, so adding a second order here means enlarging that
        /// size as well, or the assignment to index 1 throws.
        /// </summary>
        public static Input GenerateAddCasse()
        {
            Input input = new Input
            {
                Header = GenerateFullHeader(),
                ServiceOrders = new ServiceOrderType[1]
            };
            // GenerateAddCaseConsumer is the same builder GenerateAddCases uses for its first
            // entry, so this order has the shape of the consumer add-case order in the full
            // request, though with its own random values.
            input.ServiceOrders[0] = GenerateAddCaseConsumer();

            return input;

        }
        /// <summary>
        /// Response-side counterpart to GenerateFullInput: header, management responses, the
        /// overall ResponseType summary, search responses and service responses. Only the response
        /// carries a Response summary, and its counters are fixed literals from GenerateResponse
        /// rather than numbers derived from the arrays built beside it.
        /// </summary>
        public static Output GenerateFullOutput()
        {
            return new Output
            {
                Header = GenerateFullHeader(),
                ManagementResponses = GenerateManagementResponses(),
                Response = GenerateResponse(),
                SearchResponses = GenerateSearchResponses(),
                ServiceResponses = GenerateServiceResponses()
            };
        }

        /// <summary>
        /// Concatenates the service response batches in a fixed order. Twelve kinds come from
        /// GenerateAllSimpleResponses with three entries each, then four monitor-condition kinds
        /// with two entries each, so the array holds 12 × 3 + 4 × 2 = 44 entries. Each batch is
        /// tagged with its own ServiceOrderChoiceType inside its builder, so reordering these
        /// AddRange calls changes only array order, not which tag an entry gets.
        /// </summary>
        private static ServiceResponseType[] GenerateServiceResponses()
        {
            List<ServiceResponseType> responses = new List<ServiceResponseType>();
            responses.AddRange(GenerateUnsuspendCaseObligationResponses());
            responses.AddRange(GenerateSuspendCaseObligationResponses());
            responses.AddRange(GenerateUnsuspendCaseResponses());
            responses.AddRange(GenerateSuspendCaseResponses());
            responses.AddRange(GenerateSuspendInformationResponses());
            responses.AddRange(GenerateUnsuspendInformationResponses());
            responses.AddRange(GenerateAddInformationResponses());
            responses.AddRange(GenerateAddCaseResponses());
            responses.AddRange(GenerateRemoveInformationResponses());
            responses.AddRange(GenerateRemoveCaseResponses());
            responses.AddRange(GenerateUpdateInformationResponses());
            responses.AddRange(GenerateUpdateCaseResponses());
            responses.AddRange(GenerateAddMonitorConditionResponses());
            responses.AddRange(GenerateRemoveMonitorConditionResponses());
            responses.AddRange(GenerateUpdateMonitorConditionResponses());
            responses.AddRange(GenerateStopMonitorConditionResponses());

            return responses.ToArray();
        }

        /// <summary>
        /// Takes a new fail/success pair from GenerateMonitorResponseTypes and tags both with
        /// AddMonitorCondition. ToList copies references, not objects, so ForEach changes the same
        /// instances that end up in the returned array.
        /// </summary>
        private static ServiceResponseType[] GenerateAddMonitorConditionResponses()
        {
            List<ServiceResponseType> addMonitorConditions = GenerateMonitorResponseTypes().ToList();
            addMonitorConditions.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.AddMonitorCondition);

            return addMonitorConditions.ToArray();
        }

        /// <summary>
        /// Same pattern as the add variant, tagged RemoveMonitorCondition.
        /// GenerateMonitorResponseTypes builds new objects on each call, so this retagging leaves
        /// the add batch's entries untouched.
        /// </summary>
        private static ServiceResponseType[] GenerateRemoveMonitorConditionResponses()
        {
            List<ServiceResponseType> addMonitorConditions = GenerateMonitorResponseTypes().ToList();
            addMonitorConditions.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.RemoveMonitorCondition);

            return addMonitorConditions.ToArray();
        }

        /// <summary>
        /// Same pattern again, tagged UpdateMonitorCondition; the pair is failure first, success
        /// second, as GenerateMonitorResponseTypes returns it.
        /// </summary>
        private static ServiceResponseType[] GenerateUpdateMonitorConditionResponses()
        {
            List<ServiceResponseType> addMonitorConditions = GenerateMonitorResponseTypes().ToList();
            addMonitorConditions.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.UpdateMonitorCondition);
            
            return addMonitorConditions.ToArray();
        }

        /// <summary>
        /// Last monitor batch, tagged StopMonitorCondition; like the other three it yields exactly
        /// two entries.
        /// </summary>
        private static ServiceResponseType[] GenerateStopMonitorConditionResponses()
        {
            List<ServiceResponseType> addMonitorConditions = GenerateMonitorResponseTypes().ToList();
            addMonitorConditions.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.StopMonitorCondition);
            
            return addMonitorConditions.ToArray();
        }

        /// <summary>
        /// Returns two monitor responses in a fixed order. Index 0 carries a FailType whose code
        /// and message are both the literal "222"; index 1 carries a SuccessType whose Value is a
        /// new GUID string. Each MonitorResponseType has its own generated Nip and its own OrderID.
        /// The wrappers' ItemElementName is left for the calling builder to set.
        /// </summary>
        private static ServiceResponseType[] GenerateMonitorResponseTypes()
        {
            ServiceResponseType failedMonitorResponse = new ServiceResponseType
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

            ServiceResponseType successMonitorResponse = new ServiceResponseType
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
            
            // The list is only a container for ToArray; the caller receives the failure at index 0
            // and the success at index 1.
            return new List<ServiceResponseType>
            {
                failedMonitorResponse,
                successMonitorResponse
            }.ToArray();
        }

        /// <summary>
        /// Three simple responses from GenerateAllSimpleResponses, all tagged UpdateInformation.
        /// Each call builds new objects, so this tag stays local to this batch.
        /// </summary>
        private static ServiceResponseType[] GenerateUpdateInformationResponses()
        {
            List<ServiceResponseType> responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.UpdateInformation);
            return responses.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged UpdateCase: two with ID and a success payload, one with
        /// IDProperty and a failure.
        /// </summary>
        private static ServiceResponseType[] GenerateUpdateCaseResponses()
        {
            List<ServiceResponseType> responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.UpdateCase);
            return responses.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged RemoveInformation, built afresh so they share no objects
        /// with the other batches.
        /// </summary>
        private static ServiceResponseType[] GenerateRemoveInformationResponses()
        {
            List<ServiceResponseType> responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.RemoveInformation);
            return responses.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged RemoveCase; same content layout as every other simple
        /// batch.
        /// </summary>
        private static ServiceResponseType[] GenerateRemoveCaseResponses()
        {
            List<ServiceResponseType> responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.RemoveCase);
            return responses.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged AddInformation.
        /// </summary>
        private static ServiceResponseType[] GenerateAddInformationResponses()
        {
            List<ServiceResponseType> responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.AddInformation);
            return responses.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged AddCase; only the tag differs from the neighbouring
        /// batches, the payload layout is identical.
        /// </summary>
        private static ServiceResponseType[] GenerateAddCaseResponses()
        {
            List<ServiceResponseType> responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.AddCase);
            return responses.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged UnsuspendInformation.
        /// </summary>
        private static ServiceResponseType[] GenerateUnsuspendInformationResponses()
        {
            List<ServiceResponseType> responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.UnsuspendInformation);
            return responses.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged SuspendInformation.
        /// </summary>
        private static ServiceResponseType[] GenerateSuspendInformationResponses()
        {
            List<ServiceResponseType> responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.SuspendInformation);
            return responses.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged UnsuspendCaseObligation; this batch is added first in
        /// GenerateServiceResponses.
        /// </summary>
        private static ServiceResponseType[] GenerateUnsuspendCaseObligationResponses()
        {
            List<ServiceResponseType> responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.UnsuspendCaseObligation);
            return responses.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged SuspendCaseObligation.
        /// </summary>
        private static ServiceResponseType[] GenerateSuspendCaseObligationResponses()
        {
            List<ServiceResponseType> responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.SuspendCaseObligation);
            return responses.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged UnsuspendCase.
        /// </summary>
        private static ServiceResponseType[] GenerateUnsuspendCaseResponses()
        {
            List<ServiceResponseType> responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.UnsuspendCase);
            return responses.ToArray();
        }

        /// <summary>
        /// Three simple responses tagged SuspendCase.
        /// </summary>
        private static ServiceResponseType[] GenerateSuspendCaseResponses()
        {
            List<ServiceResponseType> responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceOrderChoiceType.SuspendCase);
            return responses.ToArray();
        }

        /// <summary>
        /// Wraps the three SimpleResponseType values from the out-parameter overload of
        /// GenerateSimpleResponses into service responses in this order:
        /// responseWithBothIdAndSuccess (ID, OrderID, SuccessType), then responseWithIdAndSuccess
        /// (the same layout), then responseWithIdPropertyAndFail (IDProperty, OrderID, FailType).
        /// ItemElementName stays unset here so that each caller tags the whole batch with its own
        /// kind.
        /// </summary>
        private static ServiceResponseType[] GenerateAllSimpleResponses()
        {
            // The out arguments select the void overload; the parameterless
            // GenerateSimpleResponses is a different method that returns management wrappers.
            GenerateSimpleResponses(out SimpleResponseType responseWithBothIdAndSuccess , out SimpleResponseType responseWithIdPropertyAndFail , out SimpleResponseType responseWithIdAndSuccess);
            return new ServiceResponseType[]
            {
                new ServiceResponseType
                {
                    Item = responseWithBothIdAndSuccess,
                },
                new ServiceResponseType
                {
                    Item = responseWithIdAndSuccess,
                },
                new ServiceResponseType
                {
                    Item = responseWithIdPropertyAndFail,
                },
            };
        }

        /// <summary>
        /// Six search responses: one for each search kind except SearchRegistry, which appears
        /// twice, first failing and then succeeding. Each wrapper pairs its payload with the
        /// SearchOrderChoiceType of the search it answers, because the Item alone is a disclosure
        /// report response for several different kinds.
        /// </summary>
        private static SearchResponseType[] GenerateSearchResponses()
        {
            return new List<SearchResponseType>()
            {
                new SearchResponseType
                {
                    // SearchMe is answered with a failed disclosure report response, while
                    // SearchConsumer, SearchDocument and SearchLegalPerson below get successful
                    // ones.
                    Item = GenerateSearchMeResponse(),
                    ItemElementName = SearchOrderChoiceType.SearchMe
                },
                new SearchResponseType
                {
                    Item = GenerateSearchRegistryResponseFail(),
                    ItemElementName = SearchOrderChoiceType.SearchRegistry
                },
                new SearchResponseType
                {
                    Item = GenerateSearchRegistryResponseSuccess(),
                    ItemElementName = SearchOrderChoiceType.SearchRegistry
                },
                new SearchResponseType
                {
                    Item = GenerateSearchConsumerResponse(),
                    ItemElementName = SearchOrderChoiceType.SearchConsumer
                },
                new SearchResponseType
                {
                    Item = GenerateSearchDocumentResponse(),
                    ItemElementName = SearchOrderChoiceType.SearchDocument
                },
                new SearchResponseType
                {
                    Item = GenerateSearchLegalPersonResponse(),
                    ItemElementName = SearchOrderChoiceType.SearchLegalPerson
                },

            }.ToArray();
        }

        /// <summary>
        /// Returns the failed DisclosureReportResponseType as object, matching the untyped Item it
        /// is assigned to.
        /// </summary>
        private static object GenerateSearchMeResponse()
        {
            return GenerateDisclosureReportResponseTypeFail();
        }
        /// <summary>
        /// Failed registry search: a FailType with the literal "111" as both code and message and a
        /// fresh OrderID; no reports are attached.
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
        /// Successful registry search: Item is the report collection from
        /// GenerateSearchRegistryResponseTypeSuccess, with its own OrderID.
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
        /// Returns a success payload whose Reports array holds exactly one DisclosureReportType,
        /// built by GenerateDisclosureReportType with its own random content.
        /// </summary>
        private static SearchRegistryResponseTypeSuccess GenerateSearchRegistryResponseTypeSuccess()
        {
            ObligationInformationDRType obligationInformationDrType1 = GenerateObligationInformationDrType();
            ObligationInformationDRType obligationInformationDrType2 = GenerateObligationInformationDrType();
            obligationInformationDrType1.Debtor = GenerateDebtorTypeConsumer();
            obligationInformationDrType2.Debtor = GenerateDebtorTypeLegalPerson();

            PaidObligationInformationDRType info1 = GeneratePaidObligationInformationDrType();
            PaidObligationInformationDRType info2 = GeneratePaidObligationInformationDrType();
            PaidObligationInformationDRType info3 = GeneratePaidObligationInformationDrType();
            info1.Debtor = GeneratePaidObligationDebtorTypeConsumer();
            info3.Debtor = GeneratePaidObligationDebtorTypeEntrepreneur();
            info2.Debtor = GeneratePaidObligationDebtorTypeLegalPerson();

            return new SearchRegistryResponseTypeSuccess
            {
                Reports = new DisclosureReportType[]
                {
                    GenerateDisclosureReportType()
                },
                
            };
        }

        /// <summary>
        /// Builds one disclosure report. Created is 100 days before today, HasTruncatedInformations
        /// is true when a random non-negative integer is even, and Number is another random integer
        /// written as text. The report body holds one document information, two obligation
        /// informations (consumer debtor first, legal person second) and three paid obligation
        /// informations whose debtors are consumer, entrepreneur and legal person in that order.
        /// </summary>
        private static DisclosureReportType GenerateDisclosureReportType()
        {
            // Both obligations come from the same builder, which leaves Debtor unset; the debtor
            // assigned here is the only thing that tells the two apart in shape.
            ObligationInformationDRType obligationInformationDrType1 = GenerateObligationInformationDrType();
            ObligationInformationDRType obligationInformationDrType2 = GenerateObligationInformationDrType();
            obligationInformationDrType1.Debtor = GenerateDebtorTypeConsumer();
            obligationInformationDrType2.Debtor = GenerateDebtorTypeLegalPerson();

            // GeneratePaidObligationInformationDrType fills amounts and provider but no debtor, so
            // each of the three gets a different debtor kind here before the report reads them.
            PaidObligationInformationDRType info1 = GeneratePaidObligationInformationDrType();
            PaidObligationInformationDRType info2 = GeneratePaidObligationInformationDrType();
            PaidObligationInformationDRType info3 = GeneratePaidObligationInformationDrType();
            info1.Debtor = GeneratePaidObligationDebtorTypeConsumer();
            info2.Debtor = GeneratePaidObligationDebtorTypeEntrepreneur();
            info3.Debtor = GeneratePaidObligationDebtorTypeLegalPerson();
            // Example of the parity test: if Next() returns 42, 42 % 2 == 0 makes
            // HasTruncatedInformations true; 41 makes it false. Number comes from a separate Next
            // call on another Random instance.
            DisclosureReportType retVal = new DisclosureReportType()
            {
                Created = DateTime.Today.AddDays(-100),
                HasTruncatedInformations = new Random().Next() % 2 == 0,
                Number = new Random().Next().ToString(),
                Report = new DisclosureReportTypeReport
                {
                    DocumentInformations = new DisclosureReportTypeReportDocumentInformation[] { GenerateDisclosureReportTypeReportDocumentInformation() },
                    ObligationInformations = new ObligationInformationDRType[] { obligationInformationDrType1, obligationInformationDrType2 },
                    PaidObligationInformations = new PaidObligationInformationDRType[] { info1, info2, info3 }
                }
            };
            return retVal;
        }
        /// <summary>
        /// Consumer search is answered with a new successful disclosure report response.
        /// </summary>
        private static object GenerateSearchConsumerResponse()
        {
            return GenerateDisclosureReportResponseTypeSuccess();
        }

        /// <summary>
        /// Document search is answered with a new successful disclosure report response of the same
        /// shape as the consumer one.
        /// </summary>
        private static object GenerateSearchDocumentResponse()
        {
            return GenerateDisclosureReportResponseTypeSuccess();

        }

        /// <summary>
        /// Legal-person search is answered with a new successful disclosure report response.
        /// </summary>
        private static object GenerateSearchLegalPersonResponse()
        {
            return GenerateDisclosureReportResponseTypeSuccess();
        }

        /// <summary>
        /// Failed disclosure report response: a FailType with the literal "555" as code and message
        /// and a fresh OrderID.
        /// </summary>
        private static object GenerateDisclosureReportResponseTypeFail()
        {
            return new DisclosureReportResponseType {
                Item = new FailType
                {
                    ErrorMessage = "555",
                    ErrorCode = "555"
                },
                OrderID = Guid.NewGuid().ToString()
                };
        }

        /// <summary>
        /// Same report content as GenerateDisclosureReportType, wrapped in a
        /// DisclosureReportResponseType with a new OrderID. The arrays in the initializer read the
        /// locals built above, so the debtor assignments have to happen before the return
        /// statement, or the report would carry obligations without debtors.
        /// </summary>
        private static DisclosureReportResponseType GenerateDisclosureReportResponseTypeSuccess()
        {
            ObligationInformationDRType obligationInformationDrType1 = GenerateObligationInformationDrType();
            ObligationInformationDRType obligationInformationDrType2 = GenerateObligationInformationDrType();
            obligationInformationDrType1.Debtor = GenerateDebtorTypeConsumer();
            obligationInformationDrType2.Debtor = GenerateDebtorTypeLegalPerson();

            PaidObligationInformationDRType info1 = GeneratePaidObligationInformationDrType();
            PaidObligationInformationDRType info2 = GeneratePaidObligationInformationDrType();
            PaidObligationInformationDRType info3 = GeneratePaidObligationInformationDrType();
            info1.Debtor = GeneratePaidObligationDebtorTypeConsumer();
            info2.Debtor = GeneratePaidObligationDebtorTypeEntrepreneur();
            info3.Debtor = GeneratePaidObligationDebtorTypeLegalPerson();
            return new DisclosureReportResponseType
            {
                Item = new DisclosureReportType
                {
                    Created = DateTime.Today.AddDays(-100),
                    HasTruncatedInformations = new Random().Next() % 2 == 0,
                    Number = new Random().Next().ToString(),
                    Report = new DisclosureReportTypeReport
                    {
                        DocumentInformations = new DisclosureReportTypeReportDocumentInformation[]{GenerateDisclosureReportTypeReportDocumentInformation()},
                        ObligationInformations = new ObligationInformationDRType[]{ obligationInformationDrType1 , obligationInformationDrType2},
                        PaidObligationInformations = new PaidObligationInformationDRType[]{info1,info2,info3}
                    }
                },
                OrderID = Guid.NewGuid().ToString()
            };
        }

        /// <summary>
        /// Document information inside a disclosure report. The name, drawer, circumstance and
        /// validator fields are random strings requested at size 32, Series at size 10. IssueDate
        /// is 50 days before today, with IssueDateSpecified set so the date counts as present.
        /// Number is a random integer written as text, unlike the input-side document builder,
        /// which uses random text.
        /// </summary>
        private static DisclosureReportTypeReportDocumentInformation GenerateDisclosureReportTypeReportDocumentInformation()
        {
            return new DisclosureReportTypeReportDocumentInformation
            {
                Circumstances = StringGenerator.Generate(32),
                DrawerName = StringGenerator.Generate(32),
                DrawerOffice = StringGenerator.Generate(32),
                FirstName = StringGenerator.Generate(32),
                IssueDate = DateTime.Today.AddDays(-50),
                Name = StringGenerator.Generate(32),
                Number = new Random().Next().ToString(),
                Properties = GeneratePropertiesTypeProperties(),
                SecondName = StringGenerator.Generate(32),
                Series = StringGenerator.Generate(10),
                Surname = StringGenerator.Generate(32),
                Validator = StringGenerator.Generate(32),
                IssueDateSpecified = true
            };
        }

        /// <summary>
        /// Paid obligation for a disclosure report. Amount1 and Amount2 are each NextDouble() × 100
        /// converted to decimal with the fixed currency "PLN", so both lie in [0, 100); for example
        /// a draw of 0.4375 gives 43.75. Provider comes from GenerateProviderType. Debtor is left
        /// for the caller.
        /// </summary>
        private static PaidObligationInformationDRType GeneratePaidObligationInformationDrType()
        {
            return new PaidObligationInformationDRType
            {
                Amount1 = new MoneyType()
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                Amount2 = new MoneyType()
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                Provider = GenerateProviderType()
            };
        }

        /// <summary>
        /// Obligation for a disclosure report. Arrears and Debt are random amounts in [0, 100) in
        /// "PLN". CallSent is 100 days ago with CallSentSpecified set, and PaymentDate is 150 days
        /// ago, so the payment date lies 50 days before the call date. Objections and Proceedings
        /// are requested at size 50, Title and Type at size 20. Debtor is left for the caller.
        /// </summary>
        private static ObligationInformationDRType GenerateObligationInformationDrType()
        {
            return new ObligationInformationDRType
            {
                Arrears = new MoneyType()
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                CallSent = DateTime.Today.AddDays(-100),
                Debt = new MoneyType()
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
                Provider = GenerateProviderType(),
                CallSentSpecified = true
            };
        }

        /// <summary>
        /// Provider with both personal and company fields filled at once: a line-form address and
        /// seat address, a birthday 20 years before today with BirthdaySpecified, a generated Nip,
        /// Pesel and Regon, two persons, and Selvimex fixed at "01". isConsumer is a coin flip on
        /// the parity of a random integer, so either value can occur while the rest of the record
        /// stays the same.
        /// </summary>
        private static ProviderType GenerateProviderType()
        {
            return new ProviderType
            {
                Address = GenerateAddressTypeLines(),
                Birthday = DateTime.Today.AddYears(-20),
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
                SeatAddress = GenerateAddressTypeLines(),
                SecondName = StringGenerator.Generate(32),
                RegistrationNumber = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(32),
                isConsumer = new Random().Next() % 2 == 0,
                BirthdaySpecified = true
            };
        }

        /// <summary>
        /// Summary block of a response. Fail, OrderCount and Success are fixed literal strings, not
        /// counts taken from the generated arrays. FatalError is a FailType with the literal "666"
        /// as both code and message.
        /// </summary>
        private static ResponseType GenerateResponse()
        {
            return new ResponseType
            {
                Fail = "123",
                FatalError = new FailType
                {
                    ErrorCode = "666",
                    ErrorMessage = "666"
                },
                OrderCount = "321",
                Success = "198",
            };
        }

        /// <summary>
        /// Collects management responses per order kind in a fixed sequence. Each helper tags its
        /// own entries with the matching ManagementOrderChoiceType, so reordering these calls
        /// changes only array order. The two change-owner batches hold three entries each; the
        /// report, report list, cases, informations and both validation-event batches hold two
        /// each.
        /// </summary>
        private static ManagementResponseType[] GenerateManagementResponses()
        {
            List < ManagementResponseType > responses = new List<ManagementResponseType>();
            responses.AddRange(GenerateChangeCaseOwnerResponses());
            responses.AddRange(GenerateChangeInformationOwnerResponses());
            responses.AddRange(GenerateGetDisclosureReportResponses());
            responses.AddRange(GenerateGetDisclosureReportsResponses());
            responses.AddRange(GenerateGetCasesResponses());
            responses.AddRange(GenerateGetInformationsResponses());
            responses.AddRange(GenerateGetMonitorConditions());
            responses.AddRange(GenerateGetCaseValidationEvents());
            responses.AddRange(GenerateGetInformationValidationEvents());
            return responses.ToArray();
        }
        /// <summary>
        /// Wraps both validation-event responses, failure first and success second, in management
        /// responses tagged GetInformationValidationEvents. A new wrapper list is filled inside
        /// ForEach, because ValidationEventsResponseType is the payload and the tag belongs to the
        /// outer ManagementResponseType.
        /// </summary>
        private static ManagementResponseType[] GenerateGetInformationValidationEvents()
        {
            List<ValidationEventsResponseType> succcessResponseType = GenerateValidationEventsResponseType().ToList();
            List<ManagementResponseType> retVal = new List<ManagementResponseType>();
            succcessResponseType.ForEach(x => retVal.Add(new ManagementResponseType
            {
                Item = x,
                ItemElementName = ManagementOrderChoiceType.GetInformationValidationEvents
            }));
            return retVal.ToArray();
        }
        /// <summary>
        /// Same as the information variant, tagged GetCaseValidationEvents;
        /// GenerateValidationEventsResponseType is called again, so the two batches share no
        /// objects.
        /// </summary>
        private static ManagementResponseType[] GenerateGetCaseValidationEvents()
        {
            List<ValidationEventsResponseType> succcessResponseType = GenerateValidationEventsResponseType().ToList();
            List<ManagementResponseType> retVal = new List<ManagementResponseType>();
            succcessResponseType.ForEach(x => retVal.Add(new ManagementResponseType
            {
                Item = x,
                ItemElementName = ManagementOrderChoiceType.GetCaseValidationEvents
            }));
            return retVal.ToArray();
        }

        /// <summary>
        /// Builds a failure and a success ValidationEventsResponseType and returns the failure
        /// first. The success lists three events in the order thirdEvent, firstEvent, secondEvent.
        /// thirdEvent has both ID and IDProperty, firstEvent only ID and secondEvent only
        /// IDProperty, so all three identifier layouts appear. The failure carries the literal code
        /// "444".
        /// </summary>
        private static ValidationEventsResponseType[] GenerateValidationEventsResponseType()
        {
            ValidationEventType firstEvent = GenerateValidationEventTypeResponse();
            ValidationEventType secondEvent = GenerateValidationEventTypeResponse();
            ValidationEventType thirdEvent = GenerateValidationEventTypeResponse();
            // The identifiers are set after construction because
            // GenerateValidationEventTypeResponse fills only Code and Description.
            thirdEvent.ID = Guid.NewGuid().ToString();
            thirdEvent.IDProperty = Guid.NewGuid().ToString();
            firstEvent.ID = Guid.NewGuid().ToString();
            secondEvent.IDProperty = Guid.NewGuid().ToString();
            ValidationEventsResponseType succcessResponseType = new ValidationEventsResponseType
            {
                Item = new ValidationEventType[] { thirdEvent, firstEvent, secondEvent},
                OrderID = Guid.NewGuid().ToString()
            };
            ValidationEventsResponseType failResponseType = new ValidationEventsResponseType
            {
                Item = new FailType
                {
                    ErrorCode = "444",
                    ErrorMessage = "error message 444"
                },
                OrderID = Guid.NewGuid().ToString()
            };
            return new ValidationEventsResponseType[] { failResponseType, succcessResponseType };
        }

        /// <summary>
        /// Code is fixed at 1 and Description is a random string requested at size 16; callers add
        /// ID and IDProperty as needed.
        /// </summary>
        private static ValidationEventType GenerateValidationEventTypeResponse()
        {
            return new ValidationEventType
            {
                Code = 1,
                Description = StringGenerator.Generate(16)
            };
        }

        /// <summary>
        /// Two GetInformations responses, success first. The success payload is an InformationsType
        /// with one document information and one paid obligation information from the input-side
        /// builders, each without ID or debtor. The failure is a FailType with code "123".
        /// Solnonix_2_1.Schema.Output.FailType is the same type that the FailType alias names.
        /// </summary>
        private static ManagementResponseType[] GenerateGetInformationsResponses()
        {
            InformationsResponseType success = new InformationsResponseType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = new InformationsType
                {
                    DocumentInformations = new DocumentInformationType[] { GenerateDocumentInformationType() },
                    PaidObligationInformations = new PaidObligationInformationType[] { GeneratePaidObligationInformationType() }
                }
            };
            InformationsResponseType fail = new InformationsResponseType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = new Solnonix_2_1.Schema.Output.FailType
                {
                    ErrorMessage = "error message",
                    ErrorCode = "123"
                }
            };
            return new ManagementResponseType[]
            {
                new ManagementResponseType
                {
                    Item = success,
                    ItemElementName = ManagementOrderChoiceType.GetInformations
                },
                new ManagementResponseType
                {
                    Item = fail,
                    ItemElementName = ManagementOrderChoiceType.GetInformations
                }
            };
        }

        /// <summary>
        /// Two GetCases responses, built by the WithId and WithIdProperty case-response helpers and
        /// tagged GetCases.
        /// </summary>
        private static ManagementResponseType[] GenerateGetCasesResponses()
        {
            CasesResponseType successWithId = GenerateCasesResponseTypeSuccessWithId();
            CasesResponseType successWithIdProperty = GenerateCasesResponseTypeSuccessWithIdProperty();
            return new ManagementResponseType[]
            {
                new ManagementResponseType
                {
                    Item = successWithId,
                    ItemElementName = ManagementOrderChoiceType.GetCases
                },
                new ManagementResponseType
                {
                    Item=successWithIdProperty,
                    ItemElementName = ManagementOrderChoiceType.GetCases
                }
            };
        }

        /// <summary>
        /// GetDisclosureReports pair: the success Item is a plain array of two literal strings, the
        /// failure Item a FailType with code "666". Both are tagged GetDisclosureReports and differ
        /// only in Item and OrderID.
        /// </summary>
        private static ManagementResponseType[] GenerateGetDisclosureReportsResponses()
        {
            DisclosureReportsResponseType success = new DisclosureReportsResponseType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = new string[] { "string1", "string2" }
            };
            DisclosureReportsResponseType fail = new DisclosureReportsResponseType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = new Solnonix_2_1.Schema.Output.FailType
                {
                    ErrorCode = "666",
                    ErrorMessage = "Error message"
                }
            };
            return new ManagementResponseType[]
            {
                new ManagementResponseType
                {
                    Item = success,
                    ItemElementName = ManagementOrderChoiceType.GetDisclosureReports
                },
                new ManagementResponseType
                {
                    Item = fail,
                    ItemElementName = ManagementOrderChoiceType.GetDisclosureReports
                }
            };
        }

        /// <summary>
        /// One success and one failure for GetDisclosureReport, in that order. The success wraps a
        /// full report from GenerateDisclosureReportType; the failure wraps a FailType with code
        /// "666". Each DisclosureReportResponseType has its own OrderID, and the choice tag is set
        /// on the outer ManagementResponseType, not on the report response.
        /// </summary>
        private static ManagementResponseType[] GenerateGetDisclosureReportResponses()
        {
            DisclosureReportType reportSuccess = GenerateDisclosureReportType();
            DisclosureReportResponseType successResponse = new DisclosureReportResponseType
            {
                Item = reportSuccess,
                OrderID = Guid.NewGuid().ToString()
            };
            ManagementResponseType success = new ManagementResponseType
            {
                Item = successResponse,
                ItemElementName = ManagementOrderChoiceType.GetDisclosureReport
            };
            Solnonix_2_1.Schema.Output.FailType reportFail = new Solnonix_2_1.Schema.Output.FailType
            {
                ErrorCode = "666",
                ErrorMessage = "Devil's message"
            };
            DisclosureReportResponseType failResponse = new DisclosureReportResponseType
            {
                Item = reportFail,
                OrderID = Guid.NewGuid().ToString()
            };
            ManagementResponseType fail = new ManagementResponseType
            {
                Item = failResponse,
                ItemElementName = ManagementOrderChoiceType.GetDisclosureReport
            };

            return new ManagementResponseType[]
            {
                success,
                fail
            };
        }

        /// <summary>
        /// Three simple management responses tagged ChangeInformationOwner; the parameterless
        /// GenerateSimpleResponses builds new objects on each call.
        /// </summary>
        private static ManagementResponseType[] GenerateChangeInformationOwnerResponses()
        {
            List<ManagementResponseType> responses = GenerateSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ManagementOrderChoiceType.ChangeInformationOwner);
            return responses.ToArray();
        }

        /// <summary>
        /// Three simple management responses tagged ChangeCaseOwner, independent of the
        /// information-owner batch.
        /// </summary>
        private static ManagementResponseType[] GenerateChangeCaseOwnerResponses()
        {
            List<ManagementResponseType> responses = GenerateSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ManagementOrderChoiceType.ChangeCaseOwner);
            return responses.ToArray();
        }

        /// <summary>
        /// Management-side twin of GenerateAllSimpleResponses, with a different order:
        /// responseWithIdAndSuccess first, then responseWithIdPropertyAndFail, then
        /// responseWithBothIdAndSuccess. Only the wrapper type differs from the service side, and
        /// ItemElementName is left for the caller.
        /// </summary>
        private static ManagementResponseType[] GenerateSimpleResponses()
        {
            GenerateSimpleResponses(out SimpleResponseType responseWithBothIdAndSuccess, out SimpleResponseType responseWithIdPropertyAndFail, out SimpleResponseType responseWithIdAndSuccess);
            ManagementResponseType t = new ManagementResponseType
            {
                Item = responseWithBothIdAndSuccess,
            };
            ManagementResponseType t1 = new ManagementResponseType
            {
                Item = responseWithIdAndSuccess,
            };
            ManagementResponseType t2 = new ManagementResponseType
            {
                Item = responseWithIdPropertyAndFail,
            };

            // Array order is t1, t2, t: ID with success, IDProperty with failure, then the second
            // ID with success.
            return new ManagementResponseType[] { t1, t2, t};
        }

        /// <summary>
        /// Creates three independent SimpleResponseType values, each with its own GUID OrderID. Two
        /// carry an ID and a SuccessType whose Value is a GUID string; the third carries IDProperty
        /// instead of ID, plus a FailType with code "666". responseWithBothIdAndSuccess receives ID
        /// but no IDProperty, the same layout as responseWithIdAndSuccess.
        /// </summary>
        private static void GenerateSimpleResponses(out SimpleResponseType responseWithBothIdAndSuccess, out SimpleResponseType responseWithIdPropertyAndFail, out SimpleResponseType responseWithIdAndSuccess)
        {
            // A separate SuccessType is built for each success response, so the two responses do
            // not share one payload object.
            SuccessType success2 = new SuccessType
            {
                Value = Guid.NewGuid().ToString()
            };
            responseWithIdAndSuccess = new SimpleResponseType
            {
                ID = Guid.NewGuid().ToString(),
                OrderID = Guid.NewGuid().ToString(),
                Item = success2
            };
            FailType fail = new FailType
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
            SuccessType success = new SuccessType
            {
                Value = Guid.NewGuid().ToString()
            };
            responseWithBothIdAndSuccess = new SimpleResponseType
            {
                ID = Guid.NewGuid().ToString(),
                OrderID = Guid.NewGuid().ToString(),
                Item = success
            };
        }

        /// <summary>
        /// Collects service orders: first the four monitor-condition orders in add, stop, update,
        /// remove order, then two-entry batches for each case and information operation; the
        /// add-information batch holds four. Each builder returns new objects, so no two entries
        /// share an instance.
        /// </summary>
        private static ServiceOrderType[] GenerateServiceOrders()
        {
            List<ServiceOrderType> retVal = new List<ServiceOrderType>()
            {
                GenerateAddMonitorCondition(),
                GenerateStopMonitorCondition(),
                GenerateUpdateMonitorCondition(),
                GenerateRemoveMonitorCondition()

            };
            retVal.AddRange(GenerateAddCases());
            retVal.AddRange(GenerateUpdateCases());
            retVal.AddRange(GenerateRemoveCases());
            retVal.AddRange(GenerateSuspendCaseObligations());
            retVal.AddRange(GenerateUnsuspendCaseObligations());
            retVal.AddRange(GenerateSuspendCases());
            retVal.AddRange(GenerateUnsuspendCases());
            retVal.AddRange(GenerateUnsuspendCases());
            retVal.AddRange(GenerateAddInformations());
            retVal.AddRange(GenerateUpdateInformations());
            retVal.AddRange(GenerateRemoveInformations());
            retVal.AddRange(GenerateSuspendInformations());
            retVal.AddRange(GenerateUnsuspendInformations());
            return retVal.ToArray();
        }

        /// <summary>
        /// Remove-monitor order with a generated Nip, DateFrom 100 days after today and a fresh
        /// OrderID. No choice tag is set on the ServiceOrderType here; only Item is filled, as in
        /// every service order in this class.
        /// </summary>
        private static ServiceOrderType GenerateRemoveMonitorCondition()
        {
            RemoveMonitorConditionType serviceOrder = new RemoveMonitorConditionType
            {
                DateFrom = DateTime.Today.AddDays(100),
                Nip = NIPGenerator.Generate(),
                OrderID = Guid.NewGuid().ToString()
            };
            RemoveMonitorConditionType added = serviceOrder;
            return new ServiceOrderType
            {
                Item = added
            };
        }

        /// <summary>
        /// Update-monitor order whose window runs from 100 days before to 100 days after today;
        /// DateToSpecified marks the optional end date as present. InfoCanalTo is mnAllUsers and
        /// MailTo is mnNoOne. Description is requested at size 50.
        /// </summary>
        private static ServiceOrderType GenerateUpdateMonitorCondition()
        {
            UpdateMonitorConditionType serviceOrder = new UpdateMonitorConditionType
            {
                DateFrom = DateTime.Today.AddDays(-100),
                DateTo = DateTime.Today.AddDays(100),
                DateToSpecified = true,
                Description = StringGenerator.Generate(50),
                InfoCanalTo = MonitorNotificationType.mnAllUsers,
                MailTo = MonitorNotificationType.mnNoOne,
                Nip = NIPGenerator.Generate(),
                OrderID = Guid.NewGuid().ToString()
            };
            UpdateMonitorConditionType added = serviceOrder;
            return new ServiceOrderType
            {
                Item = added
            };
        }

        /// <summary>
        /// Stop-monitor order needs only a generated Nip and an OrderID; it has no date window or
        /// notification targets.
        /// </summary>
        private static ServiceOrderType GenerateStopMonitorCondition()
        {
            StopMonitorConditionType serviceOrder = new StopMonitorConditionType
            {
                Nip = NIPGenerator.Generate(),
                OrderID = Guid.NewGuid().ToString()
            };
            StopMonitorConditionType added = serviceOrder;
            return new ServiceOrderType
            {
                Item = added
            };
        }
        /// <summary>
        /// Add-monitor order with the same values as the update variant: a window from 100 days ago
        /// to 100 days ahead, fixed notification targets, a random description and a generated Nip.
        /// The ServiceOrderType is created first and its Item assigned at the end, which gives the
        /// same result as the initializer form used elsewhere.
        /// </summary>
        private static ServiceOrderType GenerateAddMonitorCondition()
        {
            ServiceOrderType serviceOrder = new ServiceOrderType();
            AddMonitorConditionType addMonitorCondition = new AddMonitorConditionType
            {
                DateFrom = DateTime.Today.AddDays(-100),
                DateTo = DateTime.Today.AddDays(100),
                DateToSpecified = true,
                Description = StringGenerator.Generate(50),
                InfoCanalTo = MonitorNotificationType.mnAllUsers,
                MailTo = MonitorNotificationType.mnNoOne,
                Nip = NIPGenerator.Generate(),
                OrderID = Guid.NewGuid().ToString()
            };
            AddMonitorConditionType added = addMonitorCondition;
            serviceOrder.Item = added;
            return serviceOrder;
        }

        /// <summary>
        /// Two unsuspend-information orders, the first identified by ID and the second by
        /// IDProperty. GenerateUnsuspendInformationType sets neither, so each order carries exactly
        /// one of the two identifiers.
        /// </summary>
        private static ServiceOrderType[] GenerateUnsuspendInformations()
        {
            UnsuspendInformationType unsuspendInformation = GenerateUnsuspendInformationType();
            unsuspendInformation.ID = Guid.NewGuid().ToString();
            ServiceOrderType first = new ServiceOrderType
            {
                Item = unsuspendInformation
            };
            UnsuspendInformationType unsuspendInformation2 = GenerateUnsuspendInformationType();
            unsuspendInformation2.IDProperty = Guid.NewGuid().ToString();
            ServiceOrderType second = new ServiceOrderType
            {
                Item = unsuspendInformation2
            };
            return new ServiceOrderType[]
            {
                first,
                second
            };
        }

        /// <summary>
        /// Two suspend-information orders. GenerateSuspendInformationType already sets ID, so the
        /// first order's ID is replaced by another GUID and the second keeps the builder's ID; both
        /// carry ID and neither carries IDProperty.
        /// </summary>
        private static ServiceOrderType[] GenerateSuspendInformations()
        {
            SuspendInformationType suspendInformation = GenerateSuspendInformationType();
            suspendInformation.ID = Guid.NewGuid().ToString();
            ServiceOrderType first = new ServiceOrderType
            {
                Item = suspendInformation
            };
            SuspendInformationType suspendInformation2 = GenerateSuspendInformationType();
            ServiceOrderType second = new ServiceOrderType
            {
                Item = suspendInformation2
            };
            return new ServiceOrderType[]
            {
                first,
                second
            };
        }

        /// <summary>
        /// Unsuspend-information body: a random comment at size 32, a notification block and an
        /// OrderID. Identifiers are added by the caller.
        /// </summary>
        private static UnsuspendInformationType GenerateUnsuspendInformationType()
        {
            UnsuspendInformationType newUnsuspend2 = new UnsuspendInformationType
            {
                Comment = StringGenerator.Generate(32),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return newUnsuspend2;
        }

        /// <summary>
        /// Suspend-information body: DateFrom 100 days ago with DateFromSpecified, DateTo 10 days
        /// ago, a random comment, a notification block, an OrderID and an ID GUID set here.
        /// </summary>
        private static SuspendInformationType GenerateSuspendInformationType()
        {
            SuspendInformationType newSuspend2 = new SuspendInformationType
            {
                ID = Guid.NewGuid().ToString(),
                Comment = StringGenerator.Generate(32),
                DateFrom = DateTime.Today.AddDays(-100),
                DateTo = DateTime.Today.AddDays(-10),
                DateFromSpecified = true,
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return newSuspend2;
        }

        /// <summary>
        /// Two remove-information orders built inline, the first with ID and the second with
        /// IDProperty, each with its own notification block and OrderID.
        /// </summary>
        private static ServiceOrderType[] GenerateRemoveInformations()
        {
            List<ServiceOrderType> retVal = new List<ServiceOrderType>();
            RemoveInformationType removeInformation = new RemoveInformationType
            {
                ID = Guid.NewGuid().ToString(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            ServiceOrderType serviceOrder = new ServiceOrderType
            {
                Item = removeInformation
            };
            retVal.Add(serviceOrder);

            RemoveInformationType removeInformation2 = new RemoveInformationType
            {
                IDProperty = Guid.NewGuid().ToString(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            ServiceOrderType serviceOrder2 = new ServiceOrderType
            {
                Item = removeInformation2
            };
            retVal.Add(serviceOrder2);
            return retVal.ToArray();
        }

        /// <summary>
        /// One update order for a document information and one for a paid obligation information,
        /// in that order.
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
        /// Update of a paid obligation. The information gets an ID GUID and a consumer debtor
        /// before it is placed in the UpdateInformationType, whose Item accepts both information
        /// kinds; the document update below uses the same UpdateInformationType.
        /// </summary>
        private static ServiceOrderType GenerateUpdatePaidInformation()
        {
            ServiceOrderType serviceOrder = new ServiceOrderType();
            PaidObligationInformationType paidObligationInformation = GeneratePaidObligationInformationType();
            paidObligationInformation.ID = Guid.NewGuid().ToString();
            paidObligationInformation.Debtor = GeneratePaidObligationDebtorTypeConsumer();
            UpdateInformationType added = new UpdateInformationType
            {
                Item = paidObligationInformation,
                OrderID = Guid.NewGuid().ToString(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor()
            };
            serviceOrder.Item = added;
            return serviceOrder;
        }

        /// <summary>
        /// Update of a document information identified by ID, with its own notification block and
        /// OrderID.
        /// </summary>
        private static ServiceOrderType GenerateUpdateDocumentInformation()
        {
            DocumentInformationType documentInformation = GenerateDocumentInformationType();
            documentInformation.ID = Guid.NewGuid().ToString();
            UpdateInformationType added = new UpdateInformationType
            {
                Item = documentInformation,
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return new ServiceOrderType
            {
                Item = added
            };
        }

        /// <summary>
        /// Four add-information orders covering both information kinds and both identifier styles:
        /// document with ID, document with IDProperty, paid obligation with a consumer debtor and
        /// ID, and paid obligation with a legal-person debtor and IDProperty.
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
        /// Entrepreneur debtor for paid obligations: a name, a generated Nip and Pesel, and a
        /// line-form seat address. It sits between the consumer and legal-person debtors in field
        /// set, carrying both a Pesel and a Nip.
        /// </summary>
        private static PaidObligationDebtorType GeneratePaidObligationDebtorTypeEntrepreneur()
        {
            return new PaidObligationDebtorType
            {
                Item = new PaidObligationEntrepreneurType()
                {
                    Name = StringGenerator.Generate(32),
                    Nip = NIPGenerator.Generate(),
                    SeatAddress = GenerateAddressTypeLines(),
                    Pesel = PESELGenerator.Generate()
                }
            };
        }

        /// <summary>
        /// Paid-obligation add order whose information is identified by IDProperty and owned by a
        /// legal-person debtor. Amounts and properties come from
        /// GeneratePaidObligationInformationType, which leaves both ID and Debtor to this method.
        /// </summary>
        private static ServiceOrderType GenerateAddPaidObligationInformationTypeDebtorTypeLegalPersonWithIdProperty()
        {
            ServiceOrderType serviceOrder = new ServiceOrderType();
            PaidObligationInformationType paidObligationInformation = GeneratePaidObligationInformationType();
            paidObligationInformation.IDProperty = Guid.NewGuid().ToString();
            paidObligationInformation.Debtor = GeneratePaidObligationDebtorTypeLegalPerson();
            AddInformationType addInformation = new AddInformationType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = paidObligationInformation,
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor()
            };
            serviceOrder.Item = addInformation;
            return serviceOrder;
        }

        /// <summary>
        /// Legal-person debtor for paid obligations: a name, a generated Nip and Regon, and a
        /// line-form seat address, with no personal fields.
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
                    SeatAddress = GenerateAddressTypeLines()
                }
            };
        }

        /// <summary>
        /// Paid-obligation add order identified by ID and owned by a consumer debtor; its
        /// notification block is built separately from the one in the IDProperty variant.
        /// </summary>
        private static ServiceOrderType GenerateAddPaidObligationInformationTypeDebtorTypeConsumerWithId()
        {
            ServiceOrderType serviceOrder = new ServiceOrderType();
            PaidObligationInformationType paidObligationInformation = GeneratePaidObligationInformationType();
            paidObligationInformation.ID = Guid.NewGuid().ToString();
            paidObligationInformation.Debtor = GeneratePaidObligationDebtorTypeConsumer();
            AddInformationType addInformation = new AddInformationType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = paidObligationInformation,
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor()
            };
            serviceOrder.Item = addInformation;
            return serviceOrder;
        }

        /// <summary>
        /// Consumer debtor for paid obligations: document type, series and number, three name parts
        /// and a generated Pesel, each text field requested at size 32; no address.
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
        /// Input-side paid obligation: two random amounts in [0, 100) in "PLN" and two properties.
        /// ID, IDProperty and Debtor are left unset, which is why the add and update builders set
        /// them right after calling this.
        /// </summary>
        private static PaidObligationInformationType GeneratePaidObligationInformationType()
        {
            return new PaidObligationInformationType
            {
                Amount1 = new MoneyType()
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                Amount2 = new MoneyType()
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                Properties = GeneratePropertiesTypeProperties(),
            };
        }

        /// <summary>
        /// Document add order identified by ID; the added local is the same reference as
        /// addInformation.
        /// </summary>
        private static ServiceOrderType GenerateAddDocumentInformationTypeWithId()
        {
            DocumentInformationType documentInformation = GenerateDocumentInformationType();
            documentInformation.ID = Guid.NewGuid().ToString();
            ServiceOrderType serviceOrder = new ServiceOrderType();
            AddInformationType addInformation = new AddInformationType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = documentInformation,
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor()
            };
            AddInformationType added = addInformation;
            serviceOrder.Item = added;
            return serviceOrder;
        }
        /// <summary>
        /// Document add order identified by IDProperty; otherwise built exactly like the ID
        /// variant.
        /// </summary>
        private static ServiceOrderType GenerateAddDocumentInformationTypeWithIdProperty()
        {
            DocumentInformationType documentInformation = GenerateDocumentInformationType();
            documentInformation.IDProperty = Guid.NewGuid().ToString();
            ServiceOrderType serviceOrder = new ServiceOrderType();
            AddInformationType addInformation = new AddInformationType
            {
                OrderID = Guid.NewGuid().ToString(),
                Item = documentInformation,
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor()
            };
            AddInformationType added = addInformation;
            serviceOrder.Item = added;
            return serviceOrder;
        }

        /// <summary>
        /// Input-side document information with per-field sizes: 1024 for Circumstances and
        /// DrawerOffice, 128 for DrawerName and Validator, 64 for Surname, 32 for the other names,
        /// Number and Series. IssueDate is 10 days before today with IssueDateSpecified set. ID and
        /// IDProperty are left to callers.
        /// </summary>
        private static DocumentInformationType GenerateDocumentInformationType()
        {
            return new DocumentInformationType()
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
                Name = StringGenerator.Generate(32),
                Number = StringGenerator.Generate(32),
                Series = StringGenerator.Generate(32),
                IssueDateSpecified = true
            };
        }

        /// <summary>
        /// Two unsuspend-case orders, one identified by ID and one by IDProperty.
        /// </summary>
        private static ServiceOrderType[] GenerateUnsuspendCases()
        {
            return new List<ServiceOrderType>()
            {
                GenerateUnsuspendCaseWithId(),
                GenerateUnsuspendCaseWithIdProperty()
            }.ToArray();
        }

        /// <summary>
        /// Unsuspend case identified by ID; GenerateUnsuspendCase sets no identifier, so this is
        /// the only one.
        /// </summary>
        private static ServiceOrderType GenerateUnsuspendCaseWithId()
        {
            UnsuspendCaseType unsuspendCase = GenerateUnsuspendCase();
            unsuspendCase.ID = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = unsuspendCase
            };
        }
        /// <summary>
        /// Unsuspend case identified by IDProperty instead of ID.
        /// </summary>
        private static ServiceOrderType GenerateUnsuspendCaseWithIdProperty()
        {
            UnsuspendCaseType unsuspendCase = GenerateUnsuspendCase();
            unsuspendCase.IDProperty = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = unsuspendCase
            };
        }

        /// <summary>
        /// Unsuspend-case body: a comment at size 128, a notification block and an OrderID; it has
        /// no date window.
        /// </summary>
        private static UnsuspendCaseType GenerateUnsuspendCase()
        {
            UnsuspendCaseType newCase = new UnsuspendCaseType()
            {
                Comment = StringGenerator.Generate(128),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return newCase;
        }

        /// <summary>
        /// Two suspend-case orders, identified by ID and by IDProperty respectively.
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
        /// Suspend case identified by ID.
        /// </summary>
        private static ServiceOrderType GenerateSuspendCaseWithId()
        {
            SuspendCaseType suspendCase = GenerateSuspendCase();
            suspendCase.ID = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = suspendCase
            };
        }
        /// <summary>
        /// Suspend case identified by IDProperty.
        /// </summary>
        private static ServiceOrderType GenerateSuspendCaseWithIdProperty()
        {
            SuspendCaseType suspendCase = GenerateSuspendCase();
            suspendCase.IDProperty = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = suspendCase
            };
        }
        /// <summary>
        /// Suspend-case body: the window runs from 100 days ago to 100 days ahead, with
        /// DateFromSpecified set; plus a comment at size 128, a notification block and an OrderID.
        /// </summary>
        private static SuspendCaseType GenerateSuspendCase()
        {
            SuspendCaseType newCase = new SuspendCaseType()
            {
                Comment = StringGenerator.Generate(128),
                DateFrom = DateTime.Today.AddDays(-100),
                DateTo = DateTime.Today.AddDays(100),
                DateFromSpecified = true,
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return newCase;
        }

        /// <summary>
        /// Two unsuspend-case-obligation orders, identified by ID and by IDProperty respectively.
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
        /// Unsuspend case obligation identified by ID.
        /// </summary>
        private static ServiceOrderType GenerateUnsuspendCaseObligationWithId()
        {
            UnsuspendCaseObligationType caseObligation = GenerateUnsuspendCaseObligation();
            caseObligation.ID = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = caseObligation
            };
        }
        /// <summary>
        /// Unsuspend case obligation identified by IDProperty.
        /// </summary>
        private static ServiceOrderType GenerateUnsuspendCaseObligationWithIdProperty()
        {
            UnsuspendCaseObligationType caseObligation = GenerateUnsuspendCaseObligation();
            caseObligation.IDProperty = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = caseObligation
            };
        }

        /// <summary>
        /// Unsuspend-case-obligation body: a comment, a notification block and an OrderID, matching
        /// the unsuspend-case body field for field.
        /// </summary>
        private static UnsuspendCaseObligationType GenerateUnsuspendCaseObligation()
        {
            UnsuspendCaseObligationType newCaseBlocker = new UnsuspendCaseObligationType()
            {
                Comment = StringGenerator.Generate(128),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return newCaseBlocker;
        }

        /// <summary>
        /// Two suspend-case-obligation orders, identified by ID and by IDProperty respectively.
        /// </summary>
        private static ServiceOrderType[] GenerateSuspendCaseObligations()
        {
            return new List<ServiceOrderType>()
            {
                GenerateSuspendCaseObligationWithId(),
                GenerateSuspendCaseObligationWithIdProperty()
            }.ToArray();
        }
        /// <summary>
        /// Suspend case obligation identified by ID.
        /// </summary>
        private static ServiceOrderType GenerateSuspendCaseObligationWithId()
        {
            SuspendCaseObligationType caseObligationBlocker = GenerateSuspendCaseObligation();
            caseObligationBlocker.ID = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = caseObligationBlocker
            };
        }
        /// <summary>
        /// Suspend case obligation identified by IDProperty.
        /// </summary>
        private static ServiceOrderType GenerateSuspendCaseObligationWithIdProperty()
        {
            SuspendCaseObligationType caseObligationBlocker = GenerateSuspendCaseObligation();
            caseObligationBlocker.IDProperty = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = caseObligationBlocker
            };
        }

        /// <summary>
        /// Suspend-case-obligation body with the same window as a suspend case: from 100 days ago
        /// to 100 days ahead, DateFromSpecified set.
        /// </summary>
        private static SuspendCaseObligationType GenerateSuspendCaseObligation()
        {
            SuspendCaseObligationType newCaseBlocker = new SuspendCaseObligationType()
            {
                Comment = StringGenerator.Generate(128),
                DateFrom = DateTime.Today.AddDays(-100),
                DateTo = DateTime.Today.AddDays(100),
                DateFromSpecified = true,
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return newCaseBlocker;
        }
        /// <summary>
        /// Two remove-case orders, identified by ID and by IDProperty respectively.
        /// </summary>
        private static ServiceOrderType[] GenerateRemoveCases()
        {
            return new List<ServiceOrderType>()
            {
                GenerateRemoveCaseWithId(),
                GenerateRemoveCaseWithIdProperty()
            }.ToArray();
        }
        /// <summary>
        /// Remove case identified by ID.
        /// </summary>
        private static ServiceOrderType GenerateRemoveCaseWithId()
        {
            RemoveCaseType serviceOrder = GenerateRemoveCase();
            serviceOrder.ID = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = serviceOrder
            };
        }
        /// <summary>
        /// Remove case identified by IDProperty.
        /// </summary>
        private static ServiceOrderType GenerateRemoveCaseWithIdProperty()
        {
            RemoveCaseType serviceOrder = GenerateRemoveCase();
            serviceOrder.IDProperty = Guid.NewGuid().ToString();
            return new ServiceOrderType
            {
                Item = serviceOrder
            };
        }
        /// <summary>
        /// Remove-case body carries only a notification block and an OrderID; the case itself is
        /// named by the identifier the caller adds.
        /// </summary>
        private static RemoveCaseType GenerateRemoveCase()
        {
            RemoveCaseType added = new RemoveCaseType()
            {
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            return added;
        }
        /// <summary>
        /// Two update-case orders, consumer debtor first and legal-person debtor second.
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
        /// Update case with a legal-person debtor; the case body already has its own ID from
        /// GenerateCaseInType.
        /// </summary>
        private static ServiceOrderType GenerateUpdateCaseTypeLegalPerson()
        {
            UpdateCaseType finished = new UpdateCaseType()
            {
                Case = GenerateCaseInTypeDebtorLegalPerson(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            UpdateCaseType updateCase = finished;
            ServiceOrderType retVal = new ServiceOrderType()
            {
                Item = updateCase
            };
            return retVal;
        }

        /// <summary>
        /// Update case with a consumer debtor, built the same way as the legal-person variant.
        /// </summary>
        private static ServiceOrderType GenerateUpdateCaseTypeConsumer()
        {
            UpdateCaseType finished = new UpdateCaseType()
            {
                Case = GenerateCaseInTypeDebtoryConsumer(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            UpdateCaseType updateCase = finished;
            ServiceOrderType retVal = new ServiceOrderType()
            {
                Item = updateCase
            };
            return retVal;
        }

        /// <summary>
        /// Two add-case orders, consumer debtor first and legal-person debtor second;
        /// GenerateAddCasse reuses only the consumer one.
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
        /// Add case with a legal-person debtor, a notification block and an OrderID.
        /// </summary>
        private static ServiceOrderType GenerateAddCaseLegalPerson()
        {
            AddCaseType finished = new AddCaseType()
            {
                Case = GenerateCaseInTypeDebtorLegalPerson(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            AddCaseType retVal = finished;
            return new ServiceOrderType()
            {
                Item = retVal
            };
        }

        /// <summary>
        /// Notification block with three entries in each list: line-form addresses for Address and
        /// AddressRegistered, email addresses and SMS numbers. Random.Next has an exclusive upper
        /// bound, so each SMS value is a nine-digit number from 500000000 to 699999998; a draw of
        /// 512345678 becomes the string "512345678".
        /// </summary>
        private static AddInformationTypeNotifyDebtor GenerateAddInformationTypeNotifyDebtor()
        {
            return new AddInformationTypeNotifyDebtor
            {
                Address = new AddressType[]
                {
                    GenerateAddressTypeLines(),
                    GenerateAddressTypeLines(),
                    GenerateAddressTypeLines()
                },
                AddressRegistered = new AddressType[]
                {
                    GenerateAddressTypeLines(),
                    GenerateAddressTypeLines(),
                    GenerateAddressTypeLines()
                },
                Email = new string[]
                {
                    GenerateEmailAddress(),
                    GenerateEmailAddress(),
                    GenerateEmailAddress()
                },
                Sms = new string[]
                {
                    new Random().Next(500000000,699999999).ToString(),
                    new Random().Next(500000000,699999999).ToString(),
                    new Random().Next(500000000,699999999).ToString()
                }
            };
        }

        /// <summary>
        /// Email made of one capital letter followed by five small letters and a fixed domain
        /// suffix, so the local part is always six letters long.
        /// </summary>
        private static string GenerateEmailAddress()
        {
            return $"{StringGenerator.GenerateCapitalLetter()}{StringGenerator.GenerateSmallLetter()}{StringGenerator.GenerateSmallLetter()}{StringGenerator.GenerateSmallLetter()}{StringGenerator.GenerateSmallLetter()}{StringGenerator.GenerateSmallLetter()}@calrazo.pl";
        }

        /// <summary>
        /// Add case with a consumer debtor, a notification block and an OrderID; shared by
        /// GenerateAddCases and GenerateAddCasse.
        /// </summary>
        private static ServiceOrderType GenerateAddCaseConsumer()
        {
            AddCaseType finished = new AddCaseType()
            {
                Case = GenerateCaseInTypeDebtoryConsumer(),
                NotifyDebtor = GenerateAddInformationTypeNotifyDebtor(),
                OrderID = Guid.NewGuid().ToString()
            };
            AddCaseType retVal = finished;
            return new ServiceOrderType()
            {
                Item = retVal
            };
        }

        /// <summary>
        /// Case body with a consumer debtor; GenerateCaseInType leaves Debtor unset, so it is
        /// assigned here.
        /// </summary>
        private static CaseInType GenerateCaseInTypeDebtoryConsumer()
        {
            CaseInType caseObligation = GenerateCaseInType();
            caseObligation.Debtor = GenerateDebtorTypeConsumer();
            return caseObligation;
        }
        /// <summary>
        /// Case body with a legal-person debtor, assigned after construction like the consumer
        /// variant.
        /// </summary>
        private static CaseInType GenerateCaseInTypeDebtorLegalPerson()
        {
            CaseInType caseObligation = GenerateCaseInType();
            caseObligation.Debtor = GenerateDebtorTypeLegalPerson();
            return caseObligation;
        }
        /// <summary>
        /// Legal-person record with the same fields GenerateConsumerType fills, plus two
        /// stakeholders. The birthday is 20 years before today with BirthdaySpecified set, Selvimex
        /// is fixed at "01", and Nip, Pesel and Regon come from their generators.
        /// </summary>
        public static LegalPersonType GenerateLegalPersonType()
        {
            return new LegalPersonType()
            {
                Address = GenerateAddressTypeLines(),
                Birthday = DateTime.Today.AddYears(-20),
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
                SeatAddress = GenerateAddressTypeLines(),
                SecondName = StringGenerator.Generate(32),
                RegistrationNumber = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(32),
                Stakeholders = GenerateStakeholdersType(),
                BirthdaySpecified = true
            };
        }

        /// <summary>
        /// DebtorType whose Item is a legal-person record; the wrapper holds one debtor kind chosen
        /// by the Item's runtime type.
        /// </summary>
        public static DebtorType GenerateDebtorTypeLegalPerson()
        {
            DebtorType debtor = new DebtorType()
            {
                Item = GenerateLegalPersonType()
            };
            return debtor;
        }

        /// <summary>
        /// Two stakeholders, each built independently.
        /// </summary>
        private static StakeholdersTypeStakeholder[] GenerateStakeholdersType()
        {
            List<StakeholdersTypeStakeholder> list = new List<StakeholdersTypeStakeholder>
            {
                GenerateStakeholdersTypeStakeholder(),
                GenerateStakeholdersTypeStakeholder(),

            };
            return list.ToArray();
        }

        /// <summary>
        /// Stakeholder with the same person and company fields as a provider, except isConsumer;
        /// the birthday is 20 years ago with BirthdaySpecified, and the identifiers are generated.
        /// </summary>
        private static StakeholdersTypeStakeholder GenerateStakeholdersTypeStakeholder()
        {
            return new StakeholdersTypeStakeholder
            {
                Address = GenerateAddressTypeLines(),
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
                SeatAddress = GenerateAddressTypeLines(),
                SecondName = StringGenerator.Generate(32),
                RegistrationNumber = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(32)
            };
        }

        /// <summary>
        /// Case body: Blocked is a coin flip on the parity of a random integer, ID is a GUID, and
        /// it carries two case obligations and two properties. Debtor is not set here; the consumer
        /// and legal-person wrappers assign it afterwards.
        /// </summary>
        private static CaseInType GenerateCaseInType()
        {
            return new CaseInType()
            {
                Blocked = new Random().Next() % 2 == 0,
                CaseObligations = GenerateCaseObligations(),
                ID = Guid.NewGuid().ToString(),
                Properties = GeneratePropertiesTypeProperties()
            };
        }

        /// <summary>
        /// Two properties, each built independently.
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
        /// Property with Name and Value both requested at size 128.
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
        /// Consumer record filled with both personal and company fields, a birthday 20 years before
        /// today with BirthdaySpecified, two persons, Selvimex "01" and generated Nip, Pesel and
        /// Regon.
        /// </summary>
        public static ConsumerType GenerateConsumerType()
        {
            return new ConsumerType()
            {
                Address = GenerateAddressTypeLines(),
                Birthday = DateTime.Today.AddYears(-20),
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
                SeatAddress = GenerateAddressTypeLines(),
                SecondName = StringGenerator.Generate(32),
                RegistrationNumber = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(32),
                BirthdaySpecified = true
            };
        }

        /// <summary>
        /// DebtorType whose Item is a consumer record.
        /// </summary>
        public static DebtorType GenerateDebtorTypeConsumer()
        {
            DebtorType debtor = new DebtorType()
            {
                Item = GenerateConsumerType()
            };
            return debtor;
        }

        /// <summary>
        /// Two persons, each built independently.
        /// </summary>
        private static PersonsTypePerson[] GeneratePersonTypePersons()
        {
            List<PersonsTypePerson> list = new List<PersonsTypePerson>
            {
                GeneratePersonsTypePerson(),
                GeneratePersonsTypePerson()
            };
            return list.ToArray();
        }

        /// <summary>
        /// Person with first name, second name, surname and role, each requested at size 32.
        /// </summary>
        public static PersonsTypePerson GeneratePersonsTypePerson()
        {
            return new PersonsTypePerson()
            {
                FirstName = StringGenerator.Generate(32),
                Role = StringGenerator.Generate(32),
                SecondName = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(32)
            };
        }

        /// <summary>
        /// Address in line form: Lines holds three strings in street, zip code, city order, and the
        /// named members such as Street and City are left unset. Most addresses in this class use
        /// this form.
        /// </summary>
        public static AddressType GenerateAddressTypeLines()
        {
            AddressType address = new AddressType()
            {
                Lines = new[]
                {
                    AddressGenerator.GenerateFullStreet(),
                    AddressGenerator.GenerateZipCode(),
                    AddressGenerator.GenerateCity()
                }
            };
            return address;
        }

        /// <summary>
        /// Address in structured form with every named member filled: street, zip code, city,
        /// building, flat and street prefix from AddressGenerator, Post from a second GenerateCity
        /// call, and Country, Description, Postscript and StreetPostfix as random strings requested
        /// at sizes 64, 256, 128 and 10. Lines is not set, which is the reverse of
        /// GenerateAddressTypeLines.
        /// </summary>
        public static AddressType GenerateAddressTypeFull()
        {
            return new AddressType()
            {
                Street = AddressGenerator.GenerateFullStreet(),
                ZipCode = AddressGenerator.GenerateZipCode(),
                City = AddressGenerator.GenerateCity(),
                Post = AddressGenerator.GenerateCity(),
                Building = AddressGenerator.GenerateBulding(),
                Flat = AddressGenerator.GenerateFlat(),
                Country = StringGenerator.Generate(64),
                Description = StringGenerator.Generate(256),
                Postscript = StringGenerator.Generate(128),
                StreetPrefix = AddressGenerator.GenerateStreetPrefix(),
                StreetPostfix = StringGenerator.Generate(10)
            };
        }

        /// <summary>
        /// Case obligation list of two regular obligations, the first with ID and the second with
        /// IDProperty. Items is filled from a List&lt;object&gt; to match its untyped element type.
        /// </summary>
        private static CaseObligationsType GenerateCaseObligations()
        {
            List<object> obligations = new List<object>
            {
                GenerateCaseObligationTypeCaseObligationWithId(),
                GenerateCaseObligationTypeCaseObligationWithIdProperty(),
            };
            return new CaseObligationsType
            {
                Items = obligations.ToArray()
            };
        }

        /// <summary>
        /// Regular case obligation identified by ID.
        /// </summary>
        public static CaseObligationsTypeCaseObligation GenerateCaseObligationTypeCaseObligationWithId()
        {
            CaseObligationsTypeCaseObligation requestOrServiceGroups = GenerateCaseObligationTypeCaseObligation();
            requestOrServiceGroups.ID = Guid.NewGuid().ToString();
            return requestOrServiceGroups;
        }

        /// <summary>
        /// Regular case obligation identified by IDProperty.
        /// </summary>
        public static CaseObligationsTypeCaseObligation GenerateCaseObligationTypeCaseObligationWithIdProperty()
        {
            CaseObligationsTypeCaseObligation requestOrServiceGroups = GenerateCaseObligationTypeCaseObligation();
            requestOrServiceGroups.IDProperty = Guid.NewGuid().ToString();
            return requestOrServiceGroups;
        }
        /// <summary>
        /// Regular case obligation: Arrears and Debt are random amounts in [0, 100) in "PLN",
        /// CallSent is 100 days ago, PaymentDate 150 days ago and SuspendedTo 100 days ahead. Title
        /// and Type are requested at size 20, Objections and Proceedings at size 50, and there are
        /// two properties.
        /// </summary>
        public static CaseObligationsTypeCaseObligation GenerateCaseObligationTypeCaseObligation()
        {
            return new CaseObligationsTypeCaseObligation()
            {
                Arrears = new MoneyType()
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                CallSent = DateTime.Today.AddDays(-100),
                Debt = new MoneyType()
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                Objections = StringGenerator.Generate(50),
                PaymentDate = DateTime.Today.AddDays(-150),
                Properties = GeneratePropertiesTypeProperties(),
                Proceedings = StringGenerator.Generate(50),
                SuspendedTo = DateTime.Today.AddDays(100),
                SuspendedFromSpecified = true,
                SuspendedToSpecified = true,
                Title = StringGenerator.Generate(20),
                Type = StringGenerator.Generate(20)
            };
        }

        /// <summary>
        /// Alimony obligation identified by ID.
        /// </summary>
        public static CaseObligationsTypeAlimonyObligation GenerateCaseObligationsTypeAlimonyObligationWithId()
        {
            CaseObligationsTypeAlimonyObligation requestOrServiceGroups = GenerateCaseObligationsTypeAlimonyObligation();
            requestOrServiceGroups.ID = Guid.NewGuid().ToString();
            return requestOrServiceGroups;
        }
        /// <summary>
        /// Alimony obligation identified by IDProperty.
        /// </summary>
        public static CaseObligationsTypeAlimonyObligation GenerateCaseObligationsTypeAlimonyObligationIdProperty()
        {
            CaseObligationsTypeAlimonyObligation requestOrServiceGroups = GenerateCaseObligationsTypeAlimonyObligation();
            requestOrServiceGroups.IDProperty = Guid.NewGuid().ToString();
            return requestOrServiceGroups;
        }
        /// <summary>
        /// Alimony obligation with the same amounts and dates as the regular one, but without Type
        /// and with CallSentSpecified set.
        /// </summary>
        public static CaseObligationsTypeAlimonyObligation GenerateCaseObligationsTypeAlimonyObligation()
        {
            return new CaseObligationsTypeAlimonyObligation()
            {
                Arrears = new MoneyType()
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                CallSent = DateTime.Today.AddDays(-100),
                Debt = new MoneyType()
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                Objections = StringGenerator.Generate(50),
                PaymentDate = DateTime.Today.AddDays(-150),
                Properties = GeneratePropertiesTypeProperties(),
                Proceedings = StringGenerator.Generate(50),
                SuspendedTo = DateTime.Today.AddDays(100),
                SuspendedFromSpecified = true,
                SuspendedToSpecified = true,
                Title = StringGenerator.Generate(20),
                CallSentSpecified = true
            };
        }
        /// <summary>
        /// Executive obligation identified by ID.
        /// </summary>
        public static CaseObligationsTypeExecutiveObligation GenerateCaseObligationsTypeExecutiveObligationWithId()
        {
            CaseObligationsTypeExecutiveObligation requestOrServiceGroups = GenerateCaseObligationsTypeExecutiveObligation();
            requestOrServiceGroups.ID = Guid.NewGuid().ToString();
            return requestOrServiceGroups;
        }

        /// <summary>
        /// Executive obligation identified by IDProperty.
        /// </summary>
        public static CaseObligationsTypeExecutiveObligation GenerateCaseObligationsTypeExecutiveObligationWithIdProperty()
        {
            CaseObligationsTypeExecutiveObligation requestOrServiceGroups = GenerateCaseObligationsTypeExecutiveObligation();
            requestOrServiceGroups.IDProperty = Guid.NewGuid().ToString();
            return requestOrServiceGroups;
        }

        /// <summary>
        /// Executive obligation with the shared amounts and dates, plus DecidingAuthority requested
        /// at size 128, ExecutiveType and Signature at size 64, and ExecutiveObligationDate seven
        /// months before today; it has no Title or Type.
        /// </summary>
        public static CaseObligationsTypeExecutiveObligation GenerateCaseObligationsTypeExecutiveObligation()
        {
            return new CaseObligationsTypeExecutiveObligation()
            {
                Arrears = new MoneyType()
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                CallSent = DateTime.Today.AddDays(-100),
                Debt = new MoneyType()
                {
                    Amount = (decimal)(new Random().NextDouble() * 100),
                    Currency = "PLN"
                },
                Objections = StringGenerator.Generate(50),
                PaymentDate = DateTime.Today.AddDays(-150),
                Properties = GeneratePropertiesTypeProperties(),
                Proceedings = StringGenerator.Generate(50),
                SuspendedTo = DateTime.Today.AddDays(100),
                SuspendedFromSpecified = true,
                SuspendedToSpecified = true,
                DecidingAuthority = StringGenerator.Generate(128),
                ExecutiveObligationDate = DateTime.Today.AddMonths(-7),
                ExecutiveType = StringGenerator.Generate(64),
                Signature = StringGenerator.Generate(64),

            };
        }

        /// <summary>
        /// Five search orders in the order legal person, consumer, document, me, registry, one of
        /// each kind.
        /// </summary>
        private static SearchOrderType[] GenerateSearchOrders()
        {
            return new List<SearchOrderType>()
            {
                GenerateSearchLegalPerson() ,
                GenerateSearchConsumer(),
                GenerateSearchDocument(),
                GenerateSearchMe(),
                GenerateSearchRegistry()
            }.ToArray();
        }

        /// <summary>
        /// Registry search order carries only an OrderID.
        /// </summary>
        private static SearchOrderType GenerateSearchRegistry()
        {
            SearchRegistryType searchOrder = new SearchRegistryType
            {
                OrderID = Guid.NewGuid().ToString()
            };
            return new SearchOrderType()
            {
                Item = searchOrder
            };
        }

        /// <summary>
        /// SearchMe order carries only an OrderID.
        /// </summary>
        private static SearchOrderType GenerateSearchMe()
        {
            SearchMeType searchOrder = new SearchMeType()
            {
                OrderID = Guid.NewGuid().ToString(),
            };
            return new SearchOrderType()
            {
                Item = searchOrder
            };
        }
        /// <summary>
        /// Document search order with a first name requested at size 32 and a surname at size 64.
        /// </summary>
        private static SearchOrderType GenerateSearchDocument()
        {
            SearchDocumentType searchOrder = new SearchDocumentType()
            {
                FirstName = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(64),
                OrderID = Guid.NewGuid().ToString(),
            };
            return new SearchOrderType()
            {
                Item = searchOrder
            };
        }

        /// <summary>
        /// Consumer search order with a generated Pesel and both authorization dates set to today;
        /// only ActAuthorizationDate has a Specified flag set here.
        /// </summary>
        private static SearchOrderType GenerateSearchConsumer()
        {
            SearchConsumerType searchOrder = new SearchConsumerType()
            {
                ActAuthorizationDate = DateTime.Today,
                AuthorizationDate = DateTime.Today,
                OrderID = Guid.NewGuid().ToString(),
                Pesel = PESELGenerator.Generate(),
                ActAuthorizationDateSpecified = true
            };
            return new SearchOrderType() { Item = searchOrder };
        }

        /// <summary>
        /// Legal-person search order with a generated Nip and ActAuthorizationDate set to today
        /// with its Specified flag.
        /// </summary>
        private static SearchOrderType GenerateSearchLegalPerson()
        {
            SearchLegalPersonType searchOrder = new SearchLegalPersonType()
            {
                ActAuthorizationDate = DateTime.Today,
                ActAuthorizationDateSpecified = true,
                Nip = NIPGenerator.Generate(),
                OrderID = Guid.NewGuid().ToString()
            };
            return new SearchOrderType()
            {
                Item = searchOrder
            };
        }

        /// <summary>
        /// Management orders: seven single orders, then the information-owner and case-owner pairs,
        /// giving 7 + 2 + 2 = 11 entries. Unlike service orders, these set ItemElementName, because
        /// three kinds below share OrderBaseType as payload and only the tag tells them apart.
        /// </summary>
        private static ManagementOrderType[] GenerateManagementOrders()
        {
            List<ManagementOrderType> orders = new List<ManagementOrderType>
            {
                GenerateManagementGetDisclosureReports(),
                GenerateManagementGetDisclosureReport(),
                GenerateManagementGetCases(),
                GenerateManagementGetInformations(),
                GenerateManagementGetMonitorConditions(),
                GenerateManagementGetCaseValidationEvents(),
                GenerateManagementGetInformationValidationEvents()
            };
            orders.AddRange(GenerateManagementsChangeInformationOwner());
            orders.AddRange(GenerateManagementsChangeCaseOwner());
            return orders.ToArray();
        }

        /// <summary>
        /// GetInformationValidationEvents order: a bare OrderBaseType with an OrderID, identified
        /// only by its tag.
        /// </summary>
        private static ManagementOrderType GenerateManagementGetInformationValidationEvents()
        {
            OrderBaseType request = new OrderBaseType
            {
                OrderID = Guid.NewGuid().ToString()
            };
            return new ManagementOrderType
                {
                    Item = request,
                    ItemElementName = ManagementOrderChoiceType.GetInformationValidationEvents
                };
            
        }

        /// <summary>
        /// GetCaseValidationEvents order, same payload shape as the information variant and told
        /// apart only by ItemElementName.
        /// </summary>
        private static ManagementOrderType GenerateManagementGetCaseValidationEvents()
        {
            OrderBaseType request = new OrderBaseType
            {
                OrderID = Guid.NewGuid().ToString()
            };
            return new ManagementOrderType
                {
                    Item = request,
                    ItemElementName = ManagementOrderChoiceType.GetCaseValidationEvents
                };
            
        }

        /// <summary>
        /// GetMonitorConditions order, again a bare OrderBaseType distinguished by its tag.
        /// </summary>
        private static ManagementOrderType GenerateManagementGetMonitorConditions()
        {
            OrderBaseType request = new OrderBaseType
            {
                OrderID = Guid.NewGuid().ToString()
            };
            return new ManagementOrderType
            {
                Item = request,
                ItemElementName = ManagementOrderChoiceType.GetMonitorConditions
            };
        }

        /// <summary>
        /// GetInformations filter with every optional member filled. Each upper bound is a fresh
        /// random value in [0, 100) plus 200, so it lies in [200, 300) and always exceeds its lower
        /// bound in [0, 100); for example, a From of 37.5 and a To of 262.1. Date ranges start 0 to
        /// 99 days before today and end today. DebtorType is fixed at 1, the booleans are parity
        /// coin flips, and every Specified flag is true.
        /// </summary>
        private static ManagementOrderType GenerateManagementGetInformations()
        {
            GetInformationsType finished = new GetInformationsType()
            {
                FilterCriteria = new InformationFilterType()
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
                    InsertedFrom = DateTime.Today.AddDays(-new Random().Next(100)),
                    InsertedTo = DateTime.Today,
                    LoginName = StringGenerator.Generate(256),
                    ModifiedFrom = DateTime.Today.AddDays(-new Random().Next(100)),
                    ModifiedTo = DateTime.Today,
                    ObligationType = StringGenerator.Generate(128),
                    OrderBy = StringGenerator.Generate(128),
                    RahlNumber = StringGenerator.Generate(128),
                    Reservation = new Random().Next() % 2 == 0,
                    Suspended = new Random().Next() % 2 == 0,
                    DocumentDateFrom = DateTime.Today.AddDays(-new Random().Next(100)),
                    DocumentDateTo = DateTime.Today,
                    DocumentFirstName = StringGenerator.Generate(32),
                    DocumentName = StringGenerator.Generate(128),
                    DocumentNumber = StringGenerator.Generate(128),
                    DocumentSecondName = StringGenerator.Generate(32),
                    DocumentSeries = StringGenerator.Generate(64),
                    DocumentSurname = StringGenerator.Generate(32),
                    GetFabricatedDocument = new Random().Next() % 2 == 0,
                    GetPaidObligation = new Random().Next() % 2 == 0,
                    ObligationTitle = StringGenerator.Generate(128),
                    PaidDebtCurrency = "PLN",
                    PaidDebtFrom = (decimal)(new Random().NextDouble() * 100),
                    PaidDebtTo = (decimal)(new Random().NextDouble() * 100) + 200,
                    PaidDelayedDebtCurrency = "PLN",
                    PaidDelayedDebtFrom = (decimal)(new Random().NextDouble() * 100),
                    PaidDelayedDebtTo = (decimal)(new Random().NextDouble() * 100) + 200,
                    PaymentDateFrom = DateTime.Today.AddDays(-new Random().Next(100)),
                    PaymentDateTo = DateTime.Today,
                    DebtorTypeSpecified = true,
                    InsertedFromSpecified = true,
                    InsertedToSpecified = true,
                    ModifiedFromSpecified = true,
                    ModifiedToSpecified = true,
                    ArrearsFromSpecified = true,
                    ArrearsToSpecified = true,
                    DebtFromSpecified = true,
                    DebtToSpecified = true,
                    ReservationSpecified = true,
                    SuspendedSpecified = true,
                    DocumentDateFromSpecified = true,
                    DocumentDateToSpecified = true,
                    GetFabricatedDocumentSpecified = true,
                    GetPaidObligationSpecified = true,
                    PaidDebtFromSpecified = true,
                    PaidDebtToSpecified = true,
                    PaidDelayedDebtFromSpecified = true,
                    PaidDelayedDebtToSpecified = true,
                    PaymentDateFromSpecified = true,
                    PaymentDateToSpecified = true
                },
                OrderID = Guid.NewGuid().ToString()
            };
            // data is the same reference as finished; the order is tagged GetInformations.
            GetInformationsType data = finished;
            return new ManagementOrderType()
            {
                Item = data,
                ItemElementName = ManagementOrderChoiceType.GetInformations
            };
        }

        /// <summary>
        /// GetCases order whose payload comes from GenerateGetCasesType.
        /// </summary>
        private static ManagementOrderType GenerateManagementGetCases()
        {
            GetCasesType data = GenerateGetCasesType();
            return new ManagementOrderType()
            {
                Item = data,
                ItemElementName = ManagementOrderChoiceType.GetCases
            };
        }

        /// <summary>
        /// GetDisclosureReport order asking for one report by a GUID ID, with its own OrderID.
        /// </summary>
        private static ManagementOrderType GenerateManagementGetDisclosureReport()
        {
            GetDisclosureReportType finished = new GetDisclosureReportType
            {
                ID = Guid.NewGuid().ToString(),
                OrderID = Guid.NewGuid().ToString()
            };
            GetDisclosureReportType data = finished;
            return new ManagementOrderType()
            {
                Item = data,
                ItemElementName = ManagementOrderChoiceType.GetDisclosureReport
            };
        }

        /// <summary>
        /// GetDisclosureReports order with a window from 100 to 50 days before today, so DateFrom
        /// precedes DateTo.
        /// </summary>
        private static ManagementOrderType GenerateManagementGetDisclosureReports()
        {
            GetDisclosureReportsType finished = new GetDisclosureReportsType
            {
                DateFrom = DateTime.Today.AddDays(-100),
                DateTo = DateTime.Today.AddDays(-50),
                OrderID = Guid.NewGuid().ToString()
            };
            GetDisclosureReportsType data = finished;
            return new ManagementOrderType()
            {
                Item = data,
                ItemElementName = ManagementOrderChoiceType.GetDisclosureReports
            };
        }

        /// <summary>
        /// Two ChangeInformationOwner orders, one identified by ID and one by IDProperty, built by
        /// the generic change-owner helpers.
        /// </summary>
        private static ManagementOrderType[] GenerateManagementsChangeInformationOwner()
        {
            return new List<ManagementOrderType>
            {
                new ManagementOrderType
                {
                    Item = GenerateChangeOwnerTypeWithId<ChangeInformationOwnerType>(),
                    ItemElementName = ManagementOrderChoiceType.ChangeInformationOwner
                },
                new ManagementOrderType
                {
                    Item = GenerateChangeOwnerTypeWithIdProperty<ChangeInformationOwnerType>(),
                    ItemElementName = ManagementOrderChoiceType.ChangeInformationOwner
                }
            }.ToArray();
        }

        /// <summary>
        /// Two ChangeCaseOwner orders, identified by ID and by IDProperty, from the same generic
        /// helpers with a different type argument.
        /// </summary>
        private static ManagementOrderType[] GenerateManagementsChangeCaseOwner()
        {
            return new List<ManagementOrderType>
            {
                new ManagementOrderType
                {
                    Item = GenerateChangeOwnerTypeWithId<ChangeCaseOwnerType>(),
                    ItemElementName = ManagementOrderChoiceType.ChangeCaseOwner
                },
                new ManagementOrderType
                {
                    Item = GenerateChangeOwnerTypeWithIdProperty<ChangeCaseOwnerType>(),
                    ItemElementName = ManagementOrderChoiceType.ChangeCaseOwner
                }
            }.ToArray();
        }
        /// <summary>
        /// The constraint requires T to derive from ChangeOwnerType and have a parameterless
        /// constructor, so one method can build both ChangeInformationOwnerType and
        /// ChangeCaseOwnerType and set ID, LoginName and OrderID through the base type. LoginName
        /// is requested at size 256, and the result is returned typed as the base.
        /// </summary>
        private static ChangeOwnerType GenerateChangeOwnerTypeWithId<T>() where T : ChangeOwnerType, new()
        {
            ChangeOwnerType finished = new T()
            {
                ID = Guid.NewGuid().ToString(),
                LoginName = StringGenerator.Generate(256),
                OrderID = Guid.NewGuid().ToString()
            };
            ChangeOwnerType changeOwner = finished;
            return changeOwner;
        }
        /// <summary>
        /// Same as the ID variant, but the owner change is identified by IDProperty, with ID left
        /// unset.
        /// </summary>
        private static ChangeOwnerType GenerateChangeOwnerTypeWithIdProperty<T>() where T : ChangeOwnerType, new()
        {
            ChangeOwnerType finished = new T()
            {
                IDProperty = Guid.NewGuid().ToString(),
                LoginName = StringGenerator.Generate(256),
                OrderID = Guid.NewGuid().ToString()
            };
            ChangeOwnerType changeOwner = finished;
            return changeOwner;
        }
        /// <summary>
        /// GetCases filter built like the GetInformations filter but without the document, payment
        /// and paid-debt members, and with SentCall added. Upper amount bounds lie in [200, 300)
        /// and lower ones in [0, 100); date ranges start 0 to 99 days ago and end today. DebtorType
        /// is fixed at 1, and every Specified flag is true.
        /// </summary>
        private static GetCasesType GenerateGetCasesType()
        {
            GetCasesType finished = new GetCasesType()
            {
                FilterCriteria = new CaseFilterType()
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
                    InsertedFrom = DateTime.Today.AddDays(-new Random().Next(100)),
                    InsertedTo = DateTime.Today,
                    LoginName = StringGenerator.Generate(256),
                    ModifiedFrom = DateTime.Today.AddDays(-new Random().Next(100)),
                    ModifiedTo = DateTime.Today,
                    ObligationType = StringGenerator.Generate(128),
                    OrderBy = StringGenerator.Generate(128),
                    RahlNumber = StringGenerator.Generate(128),
                    Reservation = new Random().Next() % 2 == 0,
                    SentCall = new Random().Next() % 2 == 0,
                    Suspended = new Random().Next() % 2 == 0,
                    DebtorTypeSpecified = true,
                    InsertedFromSpecified = true,
                    InsertedToSpecified = true,
                    ModifiedFromSpecified = true,
                    ModifiedToSpecified = true,
                    ArrearsFromSpecified = true,
                    ArrearsToSpecified = true,
                    DebtFromSpecified = true,
                    DebtToSpecified = true,
                    ReservationSpecified = true,
                    SentCallSpecified = true,
                    SuspendedSpecified = true
                },
                OrderID = Guid.NewGuid().ToString()
            };
            GetCasesType data = finished;
            return data;
        }

        /// <summary>
        /// Version is fixed to "2.1". Number is a non-negative random integer written as text.
        /// </summary>
        private static HeaderType GenerateFullHeader()
        {
            // Category and Generator are random strings requested at size 256, ClientID is a GUID,
            // and Date is today with a zero time of day.
            return new HeaderType
            {
                Category = StringGenerator.Generate(256),
                ClientID = Guid.NewGuid().ToString(),
                Date = DateTime.Today,
                Generator = StringGenerator.Generate(256),
                Number = new Random().Next().ToString(),
                Version = "2.1"
            };
        }
    }
}
