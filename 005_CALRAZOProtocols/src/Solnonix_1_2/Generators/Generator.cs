/*
 * Builds fully populated sample Solnonix 1.2 input and output files, filling every branch of the
 * schema with random or fixed values. GenerateFullInput and GenerateFullOutput are the only public
 * entry points. Each wraps a freshly built body in a header, and the body is assembled from many
 * small private factories. On the input side most order kinds come in variants that carry an ID,
 * an IDProperty, or both. On the output side a shared set of simple or monitor responses is built
 * and an element name is stamped onto each response. No state is kept between calls, and each call
 * creates new objects, GUIDs and random values, so two results from separate calls hold different
 * data.
 */
using CALRAZO.Protocols.Generators.Common;
using CALRAZO.Protocols.Solnonix_1_2.Schema;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace CALRAZO.Protocols.Solnonix_1_2.Generators
{
    /// <summary>
    /// Holds only static members, so it is used without an instance and its methods can be called
    /// in any order.
    /// </summary>
    public class Generator
    {

        /// <summary>
        /// Returns a new input file on each call. The number is a random integer from
        /// StringGenerator, written with the invariant culture so its digits do not depend on the
        /// machine's locale. The version is the literal "1.2", and the date is DateTime.Today, so
        /// files generated on different days differ in their header.
        /// </summary>
        public static InputFile GenerateFullInput()
            => new InputFile()
            {
                client = StringGenerator.Generate(10),
                Item = GenerateInput(),
                number = StringGenerator.GenerateInteger().ToString(CultureInfo.InvariantCulture),
                version = "1.2",
                date = DateTime.Today,
            };

        /// <summary>
        /// Uses the same header recipe as GenerateFullInput but with a response body. Header values
        /// are drawn independently here, so an input and an output generated in the same run share
        /// no client or number.
        /// </summary>
        public static OutputFile GenerateFullOutput()
            => new OutputFile()
            {
                client = StringGenerator.Generate(10),
                Item = GenerateOutput(),
                number = StringGenerator.GenerateInteger().ToString(CultureInfo.InvariantCulture),
                version = "1.2",
                date = DateTime.Today,
            };

        /// <summary>
        /// Combines three parts: six management responses, one aggregate Response and thirty-four
        /// service responses. The counts are traced in the methods below.
        /// </summary>
        private static OutputType GenerateOutput()
        {
            return new OutputType()
            {
                ManagementResponse = GenerateManagementResponses(),
                Response = GenerateResponse(),
                ServiceResponse = GenerateServiceResponses(),
            };
        }

        /// <summary>
        /// Concatenates twelve response groups, and the order of the AddRange calls is the order of
        /// entries in the result. The ten simple kinds each add three entries and the two monitor
        /// kinds each add two, so the array holds 10 × 3 + 2 × 2 = 34 responses.
        /// </summary>
        private static ServiceResponseType[] GenerateServiceResponses()
        {
            var serviceResponses = new List<ServiceResponseType>();
            serviceResponses.AddRange(GenerateUnsuspendCaseObligationResponses());
            serviceResponses.AddRange(GenerateSuspendCaseObligationResponses());
            serviceResponses.AddRange(GenerateUpdateCaseResponses());
            serviceResponses.AddRange(GenerateUnsuspendInformationResponses());
            serviceResponses.AddRange(GenerateAddCaseResponses());
            serviceResponses.AddRange(GenerateAddInformationResponses());
            serviceResponses.AddRange(GenerateRemoveInformationResponses());
            serviceResponses.AddRange(GenerateUpdateInformationResponses());
            serviceResponses.AddRange(GenerateRemoveCaseResponses());
            serviceResponses.AddRange(GenerateSuspendInformationResponses());
            serviceResponses.AddRange(GenerateAddMonitorConditionResponses());
            serviceResponses.AddRange(GenerateStopMonitorConditionResponses());

            return serviceResponses.ToArray();
        }

        /// <summary>
        /// Tags both monitor responses as StopMonitorCondition. ToList copies the array into a list
        /// but keeps the same objects, so the ForEach below changes the very objects that are
        /// returned.
        /// </summary>
        private static ServiceResponseType[] GenerateStopMonitorConditionResponses()
        {
            var responses = GenerateMonitorResponseTypes().ToList();
            // GenerateMonitorResponseTypes leaves ItemElementName unset, so each wrapper stamps
            // its own name here. Since the objects are new on every call, stamping this group
            // never renames another.
            responses.ForEach(x => x.ItemElementName = ServiceResponseNames.StopMonitorCondition);
            return responses.ToArray();
        }

        /// <summary>
        /// Works the same way as the stop variant but stamps AddMonitorCondition. It makes its own
        /// call to GenerateMonitorResponseTypes, so it gets two new objects rather than the ones
        /// tagged for StopMonitorCondition.
        /// </summary>
        private static ServiceResponseType[] GenerateAddMonitorConditionResponses()
        {
            var responses = GenerateMonitorResponseTypes().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceResponseNames.AddMonitorCondition);
            return responses.ToArray();
        }

        /// <summary>
        /// Builds exactly two monitor responses, so both result shapes are covered. The first has a
        /// FailType whose code and message are both the fixed text "222". The second has a
        /// SuccessType whose value is a new GUID string. Each response draws its own Nip and Regon.
        /// </summary>
        private static ServiceResponseType[] GenerateMonitorResponseTypes()
        {
            var first = new ServiceResponseType
            {
                Item = new MonitorResponseType
                {
                    Nip = NIPGenerator.Generate(),
                    Regon = REGONGenerator.Generate(),
                    Result = new FailType()
                    {
                        ErrorMessage = "222",
                        ErrorCode = "222"
                    }
                }
            };

            var second = new ServiceResponseType()
            {
                Item = new MonitorResponseType
                {
                    Nip = NIPGenerator.Generate(),
                    Regon = REGONGenerator.Generate(),
                    Result = new SuccessType()
                    {
                        Value = Guid.NewGuid().ToString()
                    }
                }
            };

            // The list serves only to produce an array. The result is first then second, so the
            // fail response comes before the success response.
            return new List<ServiceResponseType>() { first, second }.ToArray();
        }

        /// <summary>
        /// This wrapper and the nine after it follow one pattern. Each fetches three new entries
        /// from GenerateAllSimpleResponses, stamps its element name on them in place, and returns
        /// them. Only the stamped name differs.
        /// </summary>
        private static ServiceResponseType[] GenerateSuspendInformationResponses()
        {
            var responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceResponseNames.SuspendInformation);
            return responses.ToArray();
        }

        /// <summary>
        /// Stamps RemoveCase, and the entries keep the order set by GenerateAllSimpleResponses:
        /// both IDs, ID only, IDProperty only.
        /// </summary>
        private static ServiceResponseType[] GenerateRemoveCaseResponses()
        {
            var responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceResponseNames.RemoveCase);
            return responses.ToArray();
        }

        private static ServiceResponseType[] GenerateUpdateInformationResponses()
        {
            var responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceResponseNames.UpdateInformation);
            return responses.ToArray();
        }

        private static ServiceResponseType[] GenerateRemoveInformationResponses()
        {
            var responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceResponseNames.RemoveInformation);
            return responses.ToArray();
        }

        private static ServiceResponseType[] GenerateAddInformationResponses()
        {
            var responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceResponseNames.AddInformation);
            return responses.ToArray();
        }

        /// <summary>
        /// Stamps AddCase. As in every wrapper, its three responses come from a separate call and
        /// so carry their own GUIDs.
        /// </summary>
        private static ServiceResponseType[] GenerateAddCaseResponses()
        {
            var responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceResponseNames.AddCase);
            return responses.ToArray();
        }

        private static ServiceResponseType[] GenerateUnsuspendInformationResponses()
        {
            var responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceResponseNames.UnsuspendInformation);
            return responses.ToArray();
        }

        private static ServiceResponseType[] GenerateUpdateCaseResponses()
        {
            var responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceResponseNames.UpdateCase);
            return responses.ToArray();
        }

        private static ServiceResponseType[] GenerateSuspendCaseObligationResponses()
        {
            var responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceResponseNames.SuspendCaseObligation);
            return responses.ToArray();
        }

        /// <summary>
        /// Stamps UnsuspendCaseObligation. This is the first group GenerateServiceResponses adds,
        /// so its three entries open the service-response array.
        /// </summary>
        private static ServiceResponseType[] GenerateUnsuspendCaseObligationResponses()
        {
            var responses = GenerateAllSimpleResponses().ToList();
            responses.ForEach(x => x.ItemElementName = ServiceResponseNames.UnsuspendCaseObligation);
            return responses.ToArray();
        }

        /// <summary>
        /// Wraps the three simple responses as service responses in this order: both IDs with
        /// success, ID only with success, IDProperty only with fail. It is called once per wrapper,
        /// so no response object is shared between two element names.
        /// </summary>
        private static ServiceResponseType[] GenerateAllSimpleResponses()
        {
            // The out arguments bind by position to the three-parameter overload. The first
            // receives the response with both IDs and success, the second the IDProperty-only
            // response with fail, and the third the ID-only response with success.
            GenerateSimpleResponses(out var responseWithBothId, out var responseWithIdProperty, out var responseWithId);
            return new[]
            {
                new ServiceResponseType() {Item = responseWithBothId},
                new ServiceResponseType() {Item = responseWithId},
                new ServiceResponseType() {Item = responseWithIdProperty},
            };
        }

        /// <summary>
        /// Every field of the aggregate response is a fixed literal: the Fail, OrderCount and
        /// Success strings, and a FatalError with code and message "777". None of these are
        /// computed from the other parts of the output, and they are identical on every call.
        /// </summary>
        private static ResponseType GenerateResponse()
        {
            return new ResponseType
            {
                Fail = "123",
                FatalError = new FailType
                {
                    ErrorCode = "777",
                    ErrorMessage = "777",
                },
                OrderCount = "321",
                Success = "198",
            };
        }

        /// <summary>
        /// Six management responses: three ChangeCaseOwner followed by three
        /// ChangeInformationOwner. Each group comes from its own call to the parameterless
        /// GenerateSimpleResponses.
        /// </summary>
        private static ManagementResponseType[] GenerateManagementResponses()
        {
            var managementResponses = new List<ManagementResponseType>();
            managementResponses.AddRange(GenerateChangeCaseOwnerResponses());
            managementResponses.AddRange(GenerateChangeInformationOwnerResponses());

            return managementResponses.ToArray();
        }

        /// <summary>
        /// Stamps ChangeInformationOwner on three entries in place. This is the same pattern as the
        /// service wrappers, applied to ManagementResponseType.
        /// </summary>
        private static ManagementResponseType[] GenerateChangeInformationOwnerResponses()
        {
            // This resolves to the parameterless overload, because the result is used as a
            // sequence; the void overload with out parameters could not be.
            var managementResponses = GenerateSimpleResponses().ToList();
            managementResponses.ForEach(x => x.ItemElementName = ManagementResponseNames.ChangeInformationOwner);
            return managementResponses.ToArray();
        }

        private static ManagementResponseType[] GenerateChangeCaseOwnerResponses()
        {
            var managementResponses = GenerateSimpleResponses().ToList();
            managementResponses.ForEach(x => x.ItemElementName = ManagementResponseNames.ChangeCaseOwner);
            return managementResponses.ToArray();
        }

        /// <summary>
        /// The parameterless overload delegates to the out-parameter version. It returns the
        /// responses in this order: ID only with success, IDProperty only with fail, both IDs with
        /// success.
        /// </summary>
        private static ManagementResponseType[] GenerateSimpleResponses()
        {
            // Binding is positional. successResult receives the response with both IDs, failResult
            // the IDProperty-only fail response, and successBothIdResult the ID-only success
            // response.
            GenerateSimpleResponses(out var successResult, out var failResult, out var successBothIdResult);

            var managementResponse1 = new ManagementResponseType
            {
                Item = successResult,
            };

            var managementResponse2 = new ManagementResponseType
            {
                Item = successBothIdResult,
            };

            var managementResponse3 = new ManagementResponseType
            {
                Item = failResult,
            };

            // managementResponse2 holds the ID-only success response, managementResponse3 the
            // IDProperty-only fail response, and managementResponse1 the both-ID success response.
            // That gives the order stated above.
            return new[]
            {
                managementResponse2,
                managementResponse3,
                managementResponse1,
            };
        }

        /// <summary>
        /// Produces the three simple responses that both the management and the service outputs
        /// use. Each response gets its own result object and new GUIDs, so no two share an ID or a
        /// result instance. As C# requires, all three out parameters are assigned before the method
        /// returns.
        /// </summary>
        private static void GenerateSimpleResponses(out SimpleResponseType responseWithBothIdAndSuccess, out SimpleResponseType responseWithIdPropertyAndFail, out SimpleResponseType responseWithIdAndSuccess)
        {
            var successResult = new SuccessType()
            {
                Value = Guid.NewGuid().ToString(),
            };

            // The ID and the success value come from two separate Guid.NewGuid calls, so they
            // differ from each other.
            responseWithIdAndSuccess = new SimpleResponseType
            {
                ID = Guid.NewGuid().ToString(),
                Result = successResult,
            };

            // The only failing simple response is paired with an IDProperty and no ID. Its code
            // "777" and message "Sample message" are fixed.
            var failResult = new FailType
            {
                ErrorCode = "777",
                ErrorMessage = "Sample message",
            };

            responseWithIdPropertyAndFail = new SimpleResponseType
            {
                IDProperty = GenerateIdProperty(),
                Result = failResult,
            };

            var successBothIdResult = new SuccessType()
            {
                Value = Guid.NewGuid().ToString(),
            };

            // This response carries both identifier forms at once. Its ID is again a GUID distinct
            // from the GUID in its result.
            responseWithBothIdAndSuccess = new SimpleResponseType
            {
                ID = Guid.NewGuid().ToString(),
                IDProperty = GenerateIdProperty(),
                Result = successBothIdResult
            };
        }

        #region

        /// <summary>
        /// The input body holds management orders and service orders, built independently of each
        /// other.
        /// </summary>
        private static InputType GenerateInput()
        {
            return new InputType()
            {
                ManagementOrder = GenerateManagementOrder(),
                ServiceOrder = GenerateServiceOrder(),
            };
        }

        /// <summary>
        /// Six management orders: the three information-owner variants first, then the three
        /// case-owner variants. This is the reverse of the case-then-information order used for the
        /// management responses.
        /// </summary>
        private static ManagementOrderType[] GenerateManagementOrder()
        {
            var managementOrders = new List<ManagementOrderType>();
            managementOrders.AddRange(GenerateManagementsChangeInformationOwner());
            managementOrders.AddRange(GenerateManagementsChangeCaseOwner());

            return managementOrders.ToArray();
        }

        /// <summary>
        /// Builds three ChangeOwnerType variants in the order both IDs, ID only, IDProperty only.
        /// The ID here is a random 10-character string rather than a GUID. The declared IEnumerable
        /// return holds an array, which AddRange accepts.
        /// </summary>
        private static IEnumerable<ManagementOrderType> GenerateManagementsChangeCaseOwner()
        {
            var caseOwners = new List<ManagementOrderType>()
            {
                new ManagementOrderType {Item = GenerateChangeOwnerTypeWithBothId()},
                new ManagementOrderType {Item = GenerateChangeOwnerTypeWithId()},
                new ManagementOrderType {Item = GenerateChangeOwnerTypeWithIdProperty()}
            };

            return caseOwners.ToArray();
        }

        /// <summary>
        /// Builds the same three shapes, in the same order, as GenerateManagementsChangeCaseOwner,
        /// with new random values on each call.
        /// </summary>
        private static IEnumerable<ManagementOrderType> GenerateManagementsChangeInformationOwner()
        {
            var infoOwners = new List<ManagementOrderType>()
            {
                new ManagementOrderType {Item = GenerateChangeOwnerTypeWithBothId()},
                new ManagementOrderType {Item = GenerateChangeOwnerTypeWithId()},
                new ManagementOrderType {Item = GenerateChangeOwnerTypeWithIdProperty()}
            };

            return infoOwners.ToArray();
        }

        /// <summary>
        /// Each ChangeOwnerType variant gets a 256-character random LoginName. The three variants
        /// differ only in which identifiers are set.
        /// </summary>
        private static ChangeOwnerType GenerateChangeOwnerTypeWithIdProperty()
        {
            return new ChangeOwnerType()
            {
                IDProperty = GenerateIdProperty(),
                LoginName = StringGenerator.Generate(256),
            };
        }

        private static ChangeOwnerType GenerateChangeOwnerTypeWithId()
        {
            return new ChangeOwnerType()
            {
                ID = StringGenerator.Generate(10),
                LoginName = StringGenerator.Generate(256),
            };
        }

        private static ChangeOwnerType GenerateChangeOwnerTypeWithBothId()
        {
            return new ChangeOwnerType()
            {
                ID = StringGenerator.Generate(10),
                IDProperty = GenerateIdProperty(),
                LoginName = StringGenerator.Generate(256),
            };
        }

        /// <summary>
        /// Produces thirty-two service orders. The add and stop monitor orders come first. The case
        /// orders follow (2 add, 2 update, 3 remove, 3 suspend obligation, 3 unsuspend obligation),
        /// then the information orders (6 add, 2 update, 3 remove, 3 suspend, 3 unsuspend). The
        /// total is 2 + 13 + 17 = 32.
        /// </summary>
        private static ServiceOrderType[] GenerateServiceOrder()
        {
            var inputs = new List<ServiceOrderType>()
                {
                    GenerateAddMonitorCondition(),
                    GenerateStopMonitorCondition(),

                };

            inputs.AddRange(GenerateAddCases());
            inputs.AddRange(GenerateUpdateCases());
            inputs.AddRange(GenerateRemoveCases());
            inputs.AddRange(GenerateSuspendCaseObligations());
            inputs.AddRange(GenerateUnsuspendCaseObligations());
            inputs.AddRange(GenerateAddInformations());
            inputs.AddRange(GenerateUpdateInformations());
            inputs.AddRange(GenerateRemoveInformations());
            inputs.AddRange(GenerateSuspendInformations());
            inputs.AddRange(GenerateUnsuspendInformations());

            return inputs.ToArray();
        }

        /// <summary>
        /// Three unsuspend orders: ID only, IDProperty only, then both. Each starts from a new base
        /// object and gets its identifiers assigned afterwards, so a variant carries only the
        /// identifiers set here.
        /// </summary>
        private static ServiceOrderType[] GenerateUnsuspendInformations()
        {
            var info1 = GenerateUnsuspendInformationType();
            // The ID is a new GUID string on each variant, so the first and third orders do not
            // share an ID.
            info1.ID = Guid.NewGuid().ToString();
            var unsuspend1 = new ServiceOrderType
            {
                Order = info1
            };

            var info2 = GenerateUnsuspendInformationType();
            info2.IDProperty = GenerateIdProperty();
            var unsuspend2 = new ServiceOrderType
            {
                Order = info2
            };

            var info3 = GenerateUnsuspendInformationType();
            info3.ID = Guid.NewGuid().ToString();
            info3.IDProperty = GenerateIdProperty();
            var unsuspend3 = new ServiceOrderType
            {
                Order = info3
            };

            return new[] { unsuspend1, unsuspend2, unsuspend3 };
        }

        /// <summary>
        /// The shared base has a 32-character comment and a notify block but no identifier, which
        /// its callers add.
        /// </summary>
        private static UnsuspendInformationType GenerateUnsuspendInformationType()
        {
            return new UnsuspendInformationType
            {
                Comment = StringGenerator.Generate(32),
                NotifyDebtor = GenerateNotifyDebtor()
            };
        }

        /// <summary>
        /// Three suspend orders. Each is built from a new object from
        /// GenerateSuspendInformationType, with any identifier assigned after construction.
        /// </summary>
        private static ServiceOrderType[] GenerateSuspendInformations()
        {
            var info1 = GenerateSuspendInformationType();
            info1.ID = Guid.NewGuid().ToString();
            var suspend1 = new ServiceOrderType
            {
                Order = info1
            };

            var info2 = GenerateSuspendInformationType();
            var suspend2 = new ServiceOrderType
            {
                Order = info2
            };

            var info3 = GenerateSuspendInformationType();
            info3.ID = Guid.NewGuid().ToString();
            info3.IDProperty = GenerateIdProperty();
            var suspend3 = new ServiceOrderType
            {
                Order = info3
            };

            return new[] { suspend1, suspend2, suspend3 };
        }

        /// <summary>
        /// The Date is set to 100 days before today, so it lies in the past whenever the file is
        /// generated.
        /// </summary>
        private static SuspendInformationType GenerateSuspendInformationType()
        {
            return new SuspendInformationType
            {
                Comment = StringGenerator.Generate(32),
                Date = DateTime.Today.AddDays(-100),
                NotifyDebtor = GenerateNotifyDebtor()
            };
        }

        /// <summary>
        /// Three remove orders, built inline with their identifiers in the object initializer: ID
        /// only, IDProperty only, then both. Each gets its own notify block.
        /// </summary>
        private static ServiceOrderType[] GenerateRemoveInformations()
        {
            var remove = new List<ServiceOrderType>();

            var remove1 = new RemoveInformationType
            {
                ID = Guid.NewGuid().ToString(),
                NotifyDebtor = GenerateNotifyDebtor()
            };
            var remove1order = new ServiceOrderType
            {
                Order = remove1
            };
            remove.Add(remove1order);

            var remove2 = new RemoveInformationType
            {
                IDProperty = GenerateIdProperty(),
                NotifyDebtor = GenerateNotifyDebtor()
            };
            var remove2order = new ServiceOrderType
            {
                Order = remove2
            };
            remove.Add(remove2order);

            var remove3 = new RemoveInformationType
            {
                IDProperty = GenerateIdProperty(),
                ID = Guid.NewGuid().ToString(),
                NotifyDebtor = GenerateNotifyDebtor()
            };
            var remove3order = new ServiceOrderType
            {
                Order = remove3
            };
            remove.Add(remove3order);

            return remove.ToArray();
        }

        /// <summary>
        /// Two update orders, one for each information kind: a document, then a paid obligation.
        /// Each carries only a GUID ID.
        /// </summary>
        private static ServiceOrderType[] GenerateUpdateInformations()
        {
            var updates = new List<ServiceOrderType>
            {
                GenerateUpdateDocumentInformation(),
                GenerateUpdatePaidInformation(),
            };

            return updates.ToArray();
        }

        /// <summary>
        /// Builds a paid-obligation update with a consumer debtor. The order wrapper is created
        /// first and its Order is assigned at the end, which has the same result as setting it in
        /// an initializer.
        /// </summary>
        private static ServiceOrderType GenerateUpdatePaidInformation()
        {
            var paid = GeneratePaidObligationInformationType();
            paid.ID = Guid.NewGuid().ToString();
            // The debtor is attached after the base object is built, because
            // GeneratePaidObligationInformationType leaves Debtor unset.
            paid.Debtor = GeneratePaidObligationDebtorTypeConsumer();

            var updatePaid = new ServiceOrderType();

            // As the add and update methods show, Item takes either a
            // PaidObligationInformationType or a DocumentInformationType.
            var update = new UpdateInformationType
            {
                Item = paid,
                NotifyDebtor = GenerateNotifyDebtor()
            };

            updatePaid.Order = update;

            return updatePaid;
        }

        private static ServiceOrderType GenerateUpdateDocumentInformation()
        {
            var document = GenerateDocumentInformationType();
            document.ID = Guid.NewGuid().ToString();
            var update = new UpdateInformationType
            {
                Item = document,
                NotifyDebtor = GenerateNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Order = update
            };
        }

        /// <summary>
        /// Six add orders. Three document variants come first, then three paid-obligation variants
        /// that each pair one debtor kind with one identifier shape: consumer with ID, legal person
        /// with IDProperty, entrepreneur with both.
        /// </summary>
        private static ServiceOrderType[] GenerateAddInformations()
        {
            var adds = new List<ServiceOrderType>
            {
                //documents
                GenerateAddDocumentInformationTypeWithId(),
                GenerateAddDocumentInformationTypeWithIdProperty(),
                GenerateAddDocumentInformationTypeWithBothId(),
                //paids
                GenerateAddPaidObligationInformationTypeDebtorTypeConsumerWithId(),
                GenerateAddPaidObligationInformationTypeDebtorTypeLegalPersonWithIdProperty(),
                GenerateAddPaidObligationInformationTypeDebtorTypeEntrepreneurWithBothId(),
            };

            return adds.ToArray();
        }

        /// <summary>
        /// Builds an entrepreneur debtor with both identifiers. IDProperty and ID are assigned onto
        /// a new base object before it is wrapped in the add order.
        /// </summary>
        private static ServiceOrderType GenerateAddPaidObligationInformationTypeDebtorTypeEntrepreneurWithBothId()
        {
            var paid = GeneratePaidObligationInformationType();
            paid.IDProperty = GenerateIdProperty();
            paid.ID = Guid.NewGuid().ToString();
            paid.Debtor = GeneratePaidObligationDebtorTypeEntrepreneur();
            var addPaid = new ServiceOrderType();

            var add = new AddInformationType
            {
                Item = paid,
                NotifyDebtor = GenerateNotifyDebtor()
            };

            addPaid.Order = add;
            return addPaid;
        }

        /// <summary>
        /// The entrepreneur debtor carries a name, a Nip, a Pesel and one seat address, each drawn
        /// fresh per call.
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
        /// Builds a legal-person debtor identified only by IDProperty. No ID is assigned, so the
        /// base object's identifier slots stay as GeneratePaidObligationInformationType left them.
        /// </summary>
        private static ServiceOrderType GenerateAddPaidObligationInformationTypeDebtorTypeLegalPersonWithIdProperty()
        {
            var paid = GeneratePaidObligationInformationType();
            paid.IDProperty = GenerateIdProperty();
            paid.Debtor = GeneratePaidObligationDebtorTypeLegalPerson();
            var addPaid = new ServiceOrderType();

            var add = new AddInformationType
            {
                Item = paid,
                NotifyDebtor = GenerateNotifyDebtor()
            };

            addPaid.Order = add;
            return addPaid;
        }

        /// <summary>
        /// This legal-person debtor carries a Nip and a Regon but no Pesel, while the entrepreneur
        /// variant has a Pesel but no Regon.
        /// </summary>
        private static PaidObligationDebtorType GeneratePaidObligationDebtorTypeLegalPerson()
        {
            return new PaidObligationDebtorType
            {
                Item = new PaidObligationLegalPersonType()
                {
                    Name = StringGenerator.Generate(32),
                    Nip = NIPGenerator.Generate(),
                    Regon = REGONGenerator.Generate(),
                    SeatAddress = GenerateAddressType()
                }
            };
        }

        /// <summary>
        /// Builds a consumer debtor identified only by a GUID ID. This is the same debtor builder
        /// that the paid-obligation update uses.
        /// </summary>
        private static ServiceOrderType GenerateAddPaidObligationInformationTypeDebtorTypeConsumerWithId()
        {
            var paid = GeneratePaidObligationInformationType();
            paid.ID = Guid.NewGuid().ToString();
            paid.Debtor = GeneratePaidObligationDebtorTypeConsumer();
            var addPaid = new ServiceOrderType();

            var add = new AddInformationType
            {
                Item = paid,
                NotifyDebtor = GenerateNotifyDebtor()
            };

            addPaid.Order = add;
            return addPaid;
        }

        /// <summary>
        /// The consumer debtor has 32-character text fields plus a Pesel, and no address of any
        /// kind.
        /// </summary>
        private static PaidObligationDebtorType GeneratePaidObligationDebtorTypeConsumer()
        {
            return new PaidObligationDebtorType()
            {
                Item = new PaidObligationConsumerType()
                {
                    DocumentNumber = StringGenerator.Generate(32),
                    DocumentSeries = StringGenerator.Generate(32),
                    DocumentType = StringGenerator.Generate(32),
                    FirstName = StringGenerator.Generate(32),
                    Pesel = PESELGenerator.Generate(),
                    SecondName = StringGenerator.Generate(32),
                    Surname = StringGenerator.Generate(32),
                }
            };
        }

        /// <summary>
        /// The base paid obligation has two PLN amounts and two properties. It sets no ID,
        /// IDProperty or debtor, and its callers fill those in.
        /// </summary>
        private static PaidObligationInformationType GeneratePaidObligationInformationType()
        {
            return new PaidObligationInformationType()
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
                Properties = GenerateProperty()
            };
        }

        /// <summary>
        /// Builds a document add order with both identifiers. The ID and IDProperty are assigned
        /// after the base document is built.
        /// </summary>
        private static ServiceOrderType GenerateAddDocumentInformationTypeWithBothId()
        {
            var document = GenerateDocumentInformationType();
            document.ID = Guid.NewGuid().ToString();
            document.IDProperty = GenerateIdProperty();
            var add = new AddInformationType
            {
                Item = document,
                NotifyDebtor = GenerateNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Order = add
            };
        }

        /// <summary>
        /// Builds a document add order identified only by IDProperty. Each call draws new text for
        /// every field.
        /// </summary>
        private static ServiceOrderType GenerateAddDocumentInformationTypeWithIdProperty()
        {
            var document = GenerateDocumentInformationType();
            document.IDProperty = GenerateIdProperty();
            var add = new AddInformationType
            {
                Item = document,
                NotifyDebtor = GenerateNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Order = add
            };
        }

        /// <summary>
        /// Builds a document add order identified only by a GUID ID.
        /// </summary>
        private static ServiceOrderType GenerateAddDocumentInformationTypeWithId()
        {
            var document = GenerateDocumentInformationType();
            document.ID = Guid.NewGuid().ToString();
            var add = new AddInformationType
            {
                Item = document,
                NotifyDebtor = GenerateNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Order = add
            };
        }

        /// <summary>
        /// The base document is filled with random text at the lengths given, the longest being
        /// 1024 characters for Circumstances and DrawerOffice. IssueDate is 10 days before today,
        /// and IssueDateSpecified is set so the date counts as present. No identifier is set here.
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
                Properties = GenerateProperty(),
                IssueDate = DateTime.Today.AddDays(-10),
                IssueDateSpecified = true,
                Name = StringGenerator.Generate(32),
                Number = StringGenerator.Generate(32),
                Series = StringGenerator.Generate(32),
            };
        }

        /// <summary>
        /// Three unsuspend-obligation orders: ID only, IDProperty only, then both. Each has a
        /// 128-character comment and its own notify block.
        /// </summary>
        private static ServiceOrderType[] GenerateUnsuspendCaseObligations()
        {
            var unsuspend = new List<ServiceOrderType>
            {
                GenerateUnsuspendCaseObligationWithId(),
                GenerateUnsuspendCaseObligationWithIdProperty(),
                GenerateUnsuspendCaseObligationWithBothId()
            };

            return unsuspend.ToArray();
        }

        private static ServiceOrderType GenerateUnsuspendCaseObligationWithBothId()
        {
            var updateType = new UnsuspendCaseObligationType
            {
                ID = Guid.NewGuid().ToString(),
                IDProperty = GenerateIdProperty(),
                Comment = StringGenerator.Generate(128),
                NotifyDebtor = GenerateNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Order = updateType
            };
        }

        private static ServiceOrderType GenerateUnsuspendCaseObligationWithIdProperty()
        {
            var update = new UnsuspendCaseObligationType
            {
                IDProperty = GenerateIdProperty(),
                Comment = StringGenerator.Generate(128),
                NotifyDebtor = GenerateNotifyDebtor()
            };
            return new ServiceOrderType
            {
                Order = update
            };
        }

        private static ServiceOrderType GenerateUnsuspendCaseObligationWithId()
        {
            var updateType = new UnsuspendCaseObligationType
            {
                ID = Guid.NewGuid().ToString(),
                Comment = StringGenerator.Generate(128),
                NotifyDebtor = GenerateNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Order = updateType
            };
        }

        /// <summary>
        /// Three suspend-obligation orders in the same three shapes. Unlike the unsuspend variants,
        /// each also carries today's date.
        /// </summary>
        private static ServiceOrderType[] GenerateSuspendCaseObligations()
        {
            var suspend = new List<ServiceOrderType>
            {
                GenerateSuspendCaseObligationWithId(),
                GenerateSuspendCaseObligationWithIdProperty(),
                GenerateSuspendCaseObligationWithBothId()
            };

            return suspend.ToArray();
        }

        private static ServiceOrderType GenerateSuspendCaseObligationWithBothId()
        {
            var updateType = new SuspendCaseObligationType
            {
                ID = Guid.NewGuid().ToString(),
                IDProperty = GenerateIdProperty(),
                Comment = StringGenerator.Generate(128),
                Date = DateTime.Today,
                NotifyDebtor = GenerateNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Order = updateType
            };
        }

        private static ServiceOrderType GenerateSuspendCaseObligationWithIdProperty()
        {
            var update = new SuspendCaseObligationType
            {
                IDProperty = GenerateIdProperty(),
                Comment = StringGenerator.Generate(128),
                Date = DateTime.Today,
                NotifyDebtor = GenerateNotifyDebtor()
            };
            return new ServiceOrderType
            {
                Order = update
            };
        }

        private static ServiceOrderType GenerateSuspendCaseObligationWithId()
        {
            var updateType = new SuspendCaseObligationType
            {
                ID = Guid.NewGuid().ToString(),
                Comment = StringGenerator.Generate(128),
                Date = DateTime.Today,
                NotifyDebtor = GenerateNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Order = updateType
            };
        }

        /// <summary>
        /// Three remove-case orders: ID only, IDProperty only, then both. Apart from the
        /// identifiers, each carries only a notify block.
        /// </summary>
        private static ServiceOrderType[] GenerateRemoveCases()
        {
            var removes = new List<ServiceOrderType>
            {
                GenerateRemoveCaseWithId(),
                GenerateRemoveCaseWithIdProperty(),
                GenerateRemoveCaseWithBothId()
            };

            return removes.ToArray();
        }

        private static ServiceOrderType GenerateRemoveCaseWithBothId()
        {
            var removeType = new RemoveCaseType
            {
                ID = Guid.NewGuid().ToString(),
                IDProperty = GenerateIdProperty(),
                NotifyDebtor = GenerateNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Order = removeType
            };
        }

        private static ServiceOrderType GenerateRemoveCaseWithIdProperty()
        {
            var update = new RemoveCaseType
            {
                IDProperty = GenerateIdProperty(),
                NotifyDebtor = GenerateNotifyDebtor()
            };
            return new ServiceOrderType
            {
                Order = update
            };
        }

        private static ServiceOrderType GenerateRemoveCaseWithId()
        {
            var removeType = new RemoveCaseType
            {
                ID = Guid.NewGuid().ToString(),
                NotifyDebtor = GenerateNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Order = removeType
            };
        }

        /// <summary>
        /// Two update-case orders, consumer then legal person. They use the same case builders as
        /// AddCase, so an update carries the same full field set as an add.
        /// </summary>
        private static ServiceOrderType[] GenerateUpdateCases()
        {
            var updates = new List<ServiceOrderType>()
            {
                GenerateUpdateCaseTypeConsumer(),
                GenerateUpdateCaseTypeLegalPerson()
            };

            return updates.ToArray();
        }

        private static ServiceOrderType GenerateUpdateCaseTypeLegalPerson()
        {
            var update = new UpdateCaseType
            {
                Case = GenerateCaseTypeDebtorLegalPerson(),
                NotifyDebtor = GenerateNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Order = update
            };
        }

        private static ServiceOrderType GenerateUpdateCaseTypeConsumer()
        {
            var update = new UpdateCaseType
            {
                Case = GenerateCaseTypeDebtorConsumer(),
                NotifyDebtor = GenerateNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Order = update
            };
        }

        /// <summary>
        /// Two add-case orders, consumer then legal person, each with a complete case and its own
        /// notify block.
        /// </summary>
        private static ServiceOrderType[] GenerateAddCases()
        {
            var adds = new List<ServiceOrderType>()
            {
                //adds
                GenerateAddCaseConsumer(),
                GenerateAddCaseLegalPerson()
            };

            return adds.ToArray();
        }

        private static ServiceOrderType GenerateAddCaseLegalPerson()
        {
            var adding = new AddCaseType
            {
                Case = GenerateCaseTypeDebtorLegalPerson(),
                NotifyDebtor = GenerateNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Order = adding
            };
        }

        /// <summary>
        /// Builds a case with a legal-person debtor. Its ID is a random 5-character string, and
        /// IDProperty is always set as well, so every case carries both identifiers. It also holds
        /// three obligations and two properties.
        /// </summary>
        private static CaseType GenerateCaseTypeDebtorLegalPerson()
        {
            return new CaseType()
            {
                CaseObligations = GenerateCaseObligation(),
                ID = StringGenerator.Generate(5),
                IDProperty = GenerateIdProperty(),
                Properties = GenerateProperty(),
                Debtor = GenerateDebtorLegalPerson(),
            };
        }

        private static ServiceOrderType GenerateAddCaseConsumer()
        {
            var adding = new AddCaseType
            {
                Case = GenerateCaseTypeDebtorConsumer(),
                NotifyDebtor = GenerateNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Order = adding
            };
        }

        /// <summary>
        /// This matches the legal-person case except for the debtor. The obligations, properties
        /// and identifiers are drawn anew, so the two cases share no values.
        /// </summary>
        private static CaseType GenerateCaseTypeDebtorConsumer()
        {
            return new CaseType()
            {
                CaseObligations = GenerateCaseObligation(),
                ID = StringGenerator.Generate(5),
                IDProperty = GenerateIdProperty(),
                Properties = GenerateProperty(),
                Debtor = GenerateDebtorConsumer(),
            };
        }

        private static DebtorType GenerateDebtorConsumer()
        {
            return new DebtorType
            {
                Item = GeneratePartyConsumer()
            };
        }

        /// <summary>
        /// The consumer party fills personal fields and also company-style ones such as Nip, Regon,
        /// RegistryName, RegistrationNumber and SeatAddress. Selvimex is fixed at "01". Birthday is
        /// exactly 20 years before today, and both Specified flags are true so the birthday and
        /// Pesel count as present.
        /// </summary>
        private static ConsumerType GeneratePartyConsumer()
        {
            return new ConsumerType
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
                Persons = GeneratePerson(),
                Pesel = PESELGenerator.Generate(),
                PeselSpecified = true,
                RegistryName = StringGenerator.Generate(32),
                Regon = REGONGenerator.Generate(),
                SeatAddress = GenerateAddressType(),
                SecondName = StringGenerator.Generate(32),
                RegistrationNumber = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(32),
            };
        }

        /// <summary>
        /// Three obligations: ID only, IDProperty only, then both. Each wraps a new base from
        /// GenerateCaseObligationType.
        /// </summary>
        private static CaseObligation[] GenerateCaseObligation()
        {
            var obligations = new List<CaseObligation>
            {
                GenerateCaseObligationTypeCaseObligationWithId(),
                GenerateCaseObligationTypeCaseObligationWithIdProperty(),
                GenerateCaseObligationTypeCaseObligationWithBothId()
            };

            return obligations.ToArray();
        }

        /// <summary>
        /// Builds the obligation with both identifiers. The GUID ID and IDProperty are assigned
        /// after the base is built, on an object no other call shares.
        /// </summary>
        private static CaseObligation GenerateCaseObligationTypeCaseObligationWithBothId()
        {
            var prop = GenerateCaseObligationType();
            prop.ID = Guid.NewGuid().ToString();
            prop.IDProperty = GenerateIdProperty();
            return prop;
        }

        private static CaseObligation GenerateCaseObligationTypeCaseObligationWithIdProperty()
        {
            var prop = GenerateCaseObligationType();
            prop.IDProperty = GenerateIdProperty();
            return prop;
        }

        private static CaseObligation GenerateCaseObligationTypeCaseObligationWithId()
        {
            var prop = GenerateCaseObligationType();
            prop.ID = Guid.NewGuid().ToString();
            return prop;
        }

        /// <summary>
        /// Dates are relative to today. PaymentDate is 150 days back and CallSent is 100 days back,
        /// so CallSent falls 50 days after PaymentDate. Arrears and Debt are drawn independently in
        /// [0, 100), so arrears may exceed debt.
        /// </summary>
        private static CaseObligation GenerateCaseObligationType()
        {
            return new CaseObligation()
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
                Properties = GenerateProperty(),
                Proceedings = StringGenerator.Generate(50),
                Title = StringGenerator.Generate(20)
            };
        }

        /// <summary>
        /// Wraps a new legal-person party as the case debtor, mirroring GenerateDebtorConsumer.
        /// </summary>
        private static DebtorType GenerateDebtorLegalPerson()
        {
            return new DebtorType
            {
                Item = GeneratePartyLegalPerson()
            };
        }

        /// <summary>
        /// Each call still draws new random values for every field, so a consumer case and a
        /// legal-person case never share data.
        /// </summary>
        private static LegalPersonType GeneratePartyLegalPerson()
        {
            // This mirrors the consumer party field for field, including the fixed Selvimex of "01" and
            // the birthday 20 years back.
            return new LegalPersonType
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
                Persons = GeneratePerson(),
                Pesel = PESELGenerator.Generate(),
                PeselSpecified = true,
                RegistryName = StringGenerator.Generate(32),
                Regon = REGONGenerator.Generate(),
                SeatAddress = GenerateAddressType(),
                SecondName = StringGenerator.Generate(32),
                RegistrationNumber = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(32),
            };
        }

        /// <summary>
        /// Always returns two persons, each with four 32-character random fields.
        /// </summary>
        private static PersonType[] GeneratePerson()
        {
            var persons = new List<PersonType>
            {
                GeneratePersons(),
                GeneratePersons()
            };

            return persons.ToArray();
        }

        private static PersonType GeneratePersons()
        {
            return new PersonType
            {
                FirstName = StringGenerator.Generate(32),
                Role = StringGenerator.Generate(32),
                SecondName = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(32)
            };
        }

        /// <summary>
        /// Always returns two properties. Their names and values are 128-character random strings
        /// drawn per call.
        /// </summary>
        private static PropertyType[] GenerateProperty()
        {
            var properties = new List<PropertyType>()
            {
                GeneratePropertiesTypeProperty(),
                GeneratePropertiesTypeProperty()
            };

            return properties.ToArray();
        }

        private static PropertyType GeneratePropertiesTypeProperty()
        {
            return new PropertyType()
            {
                Name = StringGenerator.Generate(128),
                Value = StringGenerator.Generate(128)
            };
        }

        /// <summary>
        /// The stop order sets Nip and Regon and flags both as present. It has no date window,
        /// unlike the add order.
        /// </summary>
        private static ServiceOrderType GenerateStopMonitorCondition()
        {
            var monitor = new StopMonitorConditionType
            {
                Nip = NIPGenerator.Generate(),
                NipSpecified = true,
                Regon = REGONGenerator.Generate(),
                RegonSpecified = true,
                NotifyDebtor = GenerateNotifyDebtor()
            };

            return new ServiceOrderType
            {
                Order = monitor
            };
        }

        /// <summary>
        /// Each of the four arrays in every notify block has three entries: addresses, registered
        /// addresses, emails made of ten random characters at the fixed mail.example domain, and
        /// ten-character SMS strings. It is called once per order, so no two orders share a notify
        /// block.
        /// </summary>
        private static NotifyDebtorType GenerateNotifyDebtor()
        {
            var notify = new NotifyDebtorType
            {
                Address = new[] { GenerateAddressType(), GenerateAddressType(), GenerateAddressType() },
                RegistredAddress = new[] { GenerateAddressType(), GenerateAddressType(), GenerateAddressType() },
                Email = new[] { StringGenerator.Generate(10) + "@mail.example", StringGenerator.Generate(10) + "@mail.example", StringGenerator.Generate(10) + "@mail.example" },
                Sms = new[] { StringGenerator.Generate(10), StringGenerator.Generate(10), StringGenerator.Generate(10) },
            };

            return notify;
        }

        /// <summary>
        /// The first line joins a street prefix, street and building/flat with spaces and a slash.
        /// The second line joins a zip code and a city with a space.
        /// </summary>
        private static AddressType GenerateAddressType()
        {
            // Items and ItemsElementName are parallel arrays and must keep the same length, since
            // entry i of ItemsElementName names the element used for Items[i]. Both lines are
            // tagged Line.
            return new AddressType
            {
                Items = new[] { AddressGenerator.GenerateStreetPrefix() + " " + AddressGenerator.GenerateFullStreet() + " " + AddressGenerator.GenerateBulding() + "/" + AddressGenerator.GenerateFlat(), AddressGenerator.GenerateZipCode() + " " + AddressGenerator.GenerateCity() },
                ItemsElementName = new[] { AddressItemsChoiceType.Line, AddressItemsChoiceType.Line }
            };
        }

        /// <summary>
        /// The add order's window runs from 100 days before today to 100 days after, so today falls
        /// inside it. DateTo, Description, Regon and Nip are flagged as present, and MailTo is all.
        /// No notify block is set on this order.
        /// </summary>
        private static ServiceOrderType GenerateAddMonitorCondition()
        {
            var order = new ServiceOrderType();

            var monitor = new AddMonitorConditionType
            {
                DateFrom = DateTime.Today.AddDays(-100),
                DateTo = DateTime.Today.AddDays(100),
                DateToSpecified = true,
                Description = StringGenerator.Generate(50),
                DescriptionSpecified = true,
                Regon = REGONGenerator.Generate(),
                RegonSpecified = true,
                NotifyLogin = true,
                MailTo = MailToType.all,
                Nip = NIPGenerator.Generate(),
                NipSpecified = true,
            };

            order.Order = monitor;

            return order;
        }

        /// <summary>
        /// The IdPropertyType is built through its constructor from a new 10-character random
        /// string, so every call gives a distinct object.
        /// </summary>
        private static IdPropertyType GenerateIdProperty()
        {
            return new IdPropertyType(StringGenerator.Generate(10));
        }

        #endregion
    }
}
