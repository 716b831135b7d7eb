/*
 * Builds sample objects of the Solnonix 3.2 schema types, from single identifiers and addresses up
 * to whole cases and input and output envelopes, filling them with fixed values, random numbers
 * and GUID text. Most public Create*, Get* and *Max methods put together small Fill*, Get* or *Max
 * helpers. Many of those helpers take an existing instance, create one when given null, fill it
 * and return it, so callers can fill in place or build fresh. The *Clone family copies
 * paid-obligation cases field by field, and one method turns an add case into an update case.
 * Every `Random.Next` call draws from one static field, so the values each call produces depend on
 * how many draws came before it.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Generators
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;

    using CALRAZO.Protocols.Solnonix_3_2.Schema;
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Input;
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Output;
    using CALRAZO.Protocols.Generators.Common;
    using CALRAZO.Protocols.Resource;
    using CALRAZO.Protocols.Common;

    /// <summary>
    /// All members are static and the class keeps no state apart from the `Random` field at its
    /// end. Inside this class, `Random.Next` resolves to that field's instance method, not to a
    /// static member of System.Random.
    /// </summary>
    public static class Generator
    {
        /// <summary>
        /// Wraps any payload in an order with a new unique Id. The payload is stored as given and
        /// is not checked, so null or any object type is accepted.
        /// </summary>
        public static InformationManagementOrder CreateInformatioManagementInputOrder(InformationManagementOrderType orderType, object item)
        {
            InformationManagementOrder schemas = new InformationManagementOrder();
            // The "N" format gives 32 hexadecimal digits with no hyphens. The same call appears
            // throughout the class wherever a unique Id or filler text is needed.
            schemas.Id = Guid.NewGuid().ToString("N");
            schemas.InformationManagementOrderType = orderType;
            schemas.Item = item;

            return schemas;
        }

        /// <summary>
        /// SuspendInformation is passed to EntityManagementWithVerification, so it derives from
        /// that type. The call fills Id, IdType, InformationType and VerifyResult on this same
        /// instance, and its return value is not needed here because a non-null instance is passed
        /// in.
        /// </summary>
        public static SuspendInformation CreateSuspendInformation(IdTypeEnum idType, InformationTypeEnum informationType)
        {
            SuspendInformation suspendInformation = new SuspendInformation();
            EntityManagementWithVerification(suspendInformation, idType, informationType);
            suspendInformation.Comment = Guid.NewGuid().ToString("N");

            // The year is drawn from 2000 up to the year before the current one, because the upper
            // bound of Random.Next is exclusive. The day is drawn from 1 to 27, which fits every
            // month.
            DateTime dt1 = new DateTime(Random.Next(2000, DateTime.Now.Year), Random.Next(1, 12), Random.Next(1, 28));
            suspendInformation.DateFrom = dt1;
            // Random.Next(0, 1000) returns 0 to 999, and only 501 to 999 pass the test. That is
            // 499 of the 1000 possible values, so the flag is true slightly less than half the
            // time. DateFrom is assigned whatever the flag turns out to be.
            suspendInformation.DateFromSpecified = Random.Next(0, 1000) > 500;
            // Adds 1 to 9 whole months to the start date, so DateTo always falls after DateFrom.
            // Because the day is at most 27, AddMonths never has to clamp it. For example, 14
            // March 2005 plus 4 months gives 14 July 2005.
            suspendInformation.DateTo = dt1.AddMonths(Random.Next(1, 10));

            return suspendInformation;
        }

        /// <summary>
        /// The notification is built first, and then the shared identity fields are stamped on.
        /// NotifyDebtorOrder must derive from EntityManagement for FillEntityManagement to accept
        /// it.
        /// </summary>
        public static NotifyDebtorOrder CreateNotifyDebtorOrder(IdTypeEnum idType, InformationTypeEnum informationType, AddressTypeEnum addressType)
        {
            NotifyDebtorOrder notifyDebtorOrder = new NotifyDebtorOrder { Notify = CreateNotifyDebtor(addressType) };

            FillEntityManagement(notifyDebtorOrder, idType, informationType);

            return notifyDebtorOrder;
        }

        /// <summary>
        /// Creates a new UpdateInformation when given null. Otherwise it overwrites VerifyResult
        /// and Item on the caller's instance and returns that same reference.
        /// </summary>
        public static UpdateInformation UpdateInformation(UpdateInformation updateInformation, object item)
        {
            if (updateInformation == null)
            {
                updateInformation = new UpdateInformation();
            }

            // Uses the same 499-in-1000 test as elsewhere, so the result is true in slightly under
            // half of the calls.
            updateInformation.VerifyResult = Random.Next(0, 1000) > 500;
            updateInformation.Item = item;

            return updateInformation;
        }

        /// <summary>
        /// Fills the plain identity fields first and then draws VerifyResult. Derived types such as
        /// SuspendInformation pass themselves in, so the fields land on the caller's object. A null
        /// entity gets a new base-type instance.
        /// </summary>
        public static EntityManagementWithVerification EntityManagementWithVerification(EntityManagementWithVerification entity, IdTypeEnum idType, InformationTypeEnum informationType)
        {
            if (entity == null)
            {
                entity = new EntityManagementWithVerification();
            }

            // Each call assigns a new GUID Id, so filling the same entity twice replaces its
            // previous Id.
            FillEntityManagement(entity, idType, informationType);
            entity.VerifyResult = Random.Next(0, 1000) > 500;

            return entity;
        }

        /// <summary>
        /// Has no null check, so a null entity throws NullReferenceException on the first
        /// assignment. Every call overwrites all three fields.
        /// </summary>
        public static void FillEntityManagement(EntityManagement entity, IdTypeEnum idType, InformationTypeEnum informationType)
        {
            entity.Id = Guid.NewGuid().ToString("N");
            entity.IdType = idType;
            entity.InformationType = informationType;
        }

        /// <summary>
        /// The overload is chosen at compile time from the argument type. Both overloads store
        /// their argument in the same Item slot.
        /// </summary>
        public static GetInformations CreateGetInformations(GetCases cases)
        {
            return new GetInformations { Item = cases };
        }

        public static GetInformations CreateGetInformations(GetPaidObligationCases cases)
        {
            return new GetInformations { Item = cases };
        }

        /// <summary>
        /// Unlike ChangeOwner below, VerifyResult here is random, true for 499 of the 1000 possible
        /// draws.
        /// </summary>
        public static RemoveInformation GenerateRemoveInformation(IdTypeEnum idType, InformationTypeEnum informationType, RemoveReasonEnum removeReason)
        {
            return new RemoveInformation { Id = Guid.NewGuid().ToString("N"), IdType = idType, InformationType = informationType, RemoveReason = removeReason, VerifyResult = Random.Next(0, 1000) > 500 };
        }

        /// <summary>
        /// Produces one snapshot holding nine cases, one for each pairing of debtor kind (legal
        /// person, entrepreneur, consumer) with obligation kind (plain, alimony, executive). All
        /// nine cases use a Regular notification address.
        /// </summary>
        public static ProcessSnapshot CreateProcessSnapshot()
        {
            ProcessSnapshot processSnapshot = new ProcessSnapshot();

            // Each case asks for 2 to 9 obligations, since the upper bound is exclusive.
            // Legal-person cases identify obligations by SystemId and the other debtor kinds use
            // UserId. Every GetLegalPerson, GetEntrepreneur and GetConsumer call builds a new
            // debtor, so no two cases share one.
            List<ProcessSnapshotCase> caseInformations = new List<ProcessSnapshotCase>
            {
                CreateProcessSnapshotCaseUpdateObligations(Random.Next(2, 10), GetLegalPerson(null), IdTypeEnum.SystemId, AddressTypeEnum.Regular),
                CreateProcessSnapshotCaseUpdateAlimonyObligations(Random.Next(2, 10), GetLegalPerson(null), IdTypeEnum.SystemId, AddressTypeEnum.Regular),
                CreateProcessSnapshotCaseUpdateExecutiveObligations(Random.Next(2, 10), GetLegalPerson(null), IdTypeEnum.SystemId, AddressTypeEnum.Regular),
                CreateProcessSnapshotCaseUpdateObligations(Random.Next(2, 10), GetEntrepreneur(null), IdTypeEnum.UserId, AddressTypeEnum.Regular),
                CreateProcessSnapshotCaseUpdateAlimonyObligations(Random.Next(2, 10), GetEntrepreneur(null), IdTypeEnum.UserId, AddressTypeEnum.Regular),
                CreateProcessSnapshotCaseUpdateExecutiveObligations(Random.Next(2, 10), GetEntrepreneur(null), IdTypeEnum.UserId, AddressTypeEnum.Regular),
                CreateProcessSnapshotCaseUpdateObligations(Random.Next(2, 10), GetConsumer(null), IdTypeEnum.UserId, AddressTypeEnum.Regular),
                CreateProcessSnapshotCaseUpdateAlimonyObligations(Random.Next(2, 10), GetConsumer(null), IdTypeEnum.UserId, AddressTypeEnum.Regular),
                CreateProcessSnapshotCaseUpdateExecutiveObligations(Random.Next(2, 10), GetConsumer(null), IdTypeEnum.UserId, AddressTypeEnum.Regular),
            };

            // The list only makes it easy to write the entries inline. Items receives an array
            // copy in the same order.
            processSnapshot.Items = caseInformations.ToArray();

            return processSnapshot;
        }

        /// <summary>
        /// ProcessSnapshotCase is accepted by FillUpdateCase, so it derives from UpdateCase and
        /// picks up the Note, ShowProvider and Debtor fields there. On top of those, the case gets
        /// its own Id, IdType and Notify.
        /// </summary>
        public static ProcessSnapshotCase CreateProcessSnapshotCaseUpdateObligations(int obligationCount, object debtor, IdTypeEnum idType, AddressTypeEnum addressType)
        {
            ProcessSnapshotCase processSnapshotCaseType = new ProcessSnapshotCase();

            // FillUpdateCase does not touch Id or IdType, so assigning them afterwards does not
            // clash with it.
            FillUpdateCase(processSnapshotCaseType, debtor);

            processSnapshotCaseType.Id = Guid.NewGuid().ToString("N");
            processSnapshotCaseType.IdType = idType;

            // A count of zero or less skips the loop and gives an empty obligation array. Each
            // obligation gets the fixed content from GetObligation, then its own GUID Id and the
            // case's idType. Two generated obligations therefore differ only in Id and in the
            // random Objections text.
            List<UpdateObligation> gd = new List<UpdateObligation>();
            for (int i = 0; i < obligationCount; i++)
            {
                UpdateObligation add = new UpdateObligation();
                // The return value is ignored because GetObligation fills the instance it is
                // given. UpdateObligation must derive from Obligation for this call to compile.
                GetObligation(add);
                add.Id = Guid.NewGuid().ToString("N");
                add.IdType = idType;
                gd.Add(add);
            }

            // The obligations are wrapped in a single UpdateCaseObligations element, so Items
            // always has exactly one entry.
            processSnapshotCaseType.Items = new[] { new UpdateCaseObligations { Obligation = gd.ToArray() } };

            processSnapshotCaseType.Notify = CreateNotifyDebtor(addressType);

            return processSnapshotCaseType;
        }

        /// <summary>
        /// Same steps as CreateProcessSnapshotCaseUpdateObligations, except that each entry is an
        /// UpdateAlimonyObligation filled by FillAlimonyObligation. That gives it the fixed date,
        /// deciding-authority and signature texts rather than a title and obligation type.
        /// </summary>
        public static ProcessSnapshotCase CreateProcessSnapshotCaseUpdateAlimonyObligations(int obligationCount, object debtor, IdTypeEnum idType, AddressTypeEnum addressType)
        {
            ProcessSnapshotCase processSnapshotCaseType = new ProcessSnapshotCase();

            FillUpdateCase(processSnapshotCaseType, debtor);

            processSnapshotCaseType.Id = Guid.NewGuid().ToString("N");
            processSnapshotCaseType.IdType = idType;

            List<UpdateAlimonyObligation> gd = new List<UpdateAlimonyObligation>();

            for (int i = 0; i < obligationCount; i++)
            {
                UpdateAlimonyObligation add = new UpdateAlimonyObligation();
                FillAlimonyObligation(add);
                add.Id = Guid.NewGuid().ToString("N");
                add.IdType = idType;
                gd.Add(add);
            }

            processSnapshotCaseType.Items = new[] { new UpdateCaseAlimonyObligations { AlimonyObligation = gd.ToArray() } };

            processSnapshotCaseType.Notify = CreateNotifyDebtor(addressType);

            return processSnapshotCaseType;
        }

        /// <summary>
        /// Same steps again, with FillExecutiveObligation content. That also sets ExecutiveTypeNode
        /// to Sentence on every obligation.
        /// </summary>
        public static ProcessSnapshotCase CreateProcessSnapshotCaseUpdateExecutiveObligations(int obligationCount, object debtor, IdTypeEnum idType, AddressTypeEnum addressType)
        {
            ProcessSnapshotCase processSnapshotCaseType = new ProcessSnapshotCase();

            FillUpdateCase(processSnapshotCaseType, debtor);

            processSnapshotCaseType.Id = Guid.NewGuid().ToString("N");
            processSnapshotCaseType.IdType = idType;

            List<UpdateExecutiveObligation> gd = new List<UpdateExecutiveObligation>();

            for (int i = 0; i < obligationCount; i++)
            {
                UpdateExecutiveObligation add = new UpdateExecutiveObligation();
                FillExecutiveObligation(add);
                add.Id = Guid.NewGuid().ToString("N");
                add.IdType = idType;
                gd.Add(add);
            }

            processSnapshotCaseType.Items = new[] { new UpdateCaseExecutiveObligations { ExecutiveObligation = gd.ToArray() } };

            processSnapshotCaseType.Notify = CreateNotifyDebtor(addressType);

            return processSnapshotCaseType;
        }

        /// <summary>
        /// Picks one member of an enum type with equal weight per entry returned by Enum.GetValues.
        /// The struct constraint does not restrict T to enums, and Enum.GetValues throws
        /// ArgumentException when T is not an enum.
        /// </summary>
        public static T GetRandomEnumValue<T>() where T : struct
        {
            T[] all = (T[])Enum.GetValues(typeof(T));
            // Next(n) returns 0 to n-1, which is always a valid index. An enum with no members
            // gives Next(0), which returns 0, and indexing the empty array then throws
            // IndexOutOfRangeException.
            return all[Random.Next(all.Length)];
        }

        public static Pager CreatePager(bool max)
        {
            // StartIndex ranges from 1 to 999. Count is either the literal "max" or another number
            // from 1 to 999, formatted with the invariant culture.
            return new Pager { StartIndex = Random.Next(1, 1000).ToString(), Count = max ? "max" : Random.Next(1, 1000).ToString(CultureInfo.InvariantCulture) };
        }

        public static Pager CreatePager(int startIndex, string count)
        {
            // Passes both values through without checking them, so callers can build pagers with
            // any start index or count text, including invalid ones.
            return new Pager { StartIndex = startIndex.ToString(), Count = count };
        }

        /// <summary>
        /// Builds a filter whose Item type depends on the requested element. The same enum value is
        /// stored in ItemElementName, which names the choice that Item holds.
        /// </summary>
        public static CaseFilter CreateCaseFilter(CaseFilterItemTypeEnum caseFilterItemType)
        {
            object item;
            switch (caseFilterItemType)
            {
                // Identity-number and LoginName filters both receive a random 32-digit hexadecimal
                // string.
                case CaseFilterItemTypeEnum.DebtorIdentityNumber:
                    item = Guid.NewGuid().ToString("N");
                    break;
                case CaseFilterItemTypeEnum.Arrears:
                    // Each bound is drawn separately as 100 to 999 divided by 10. That gives 10.0
                    // to 99.9 with one decimal place; for example, a draw of 457 becomes 45.7. The
                    // currency comes from EnumGenerator, which is given a one-element array
                    // holding CurrencyEnum's default value, and the chosen member's name is stored
                    // as text.
                    item = new MoneyFilter
                    {
                        AmountFrom = ((decimal)Random.Next(100, 1000)) / 10,
                        AmountFromSpecified = true,
                        AmountTo = ((decimal)Random.Next(100, 1000)) / 10,
                        AmountToSpecified = true,
                        Currency = EnumGenerator.GenerateRandomValue<CurrencyEnum>(new CurrencyEnum[1]).ToString(),
                        CurrencySpecified = true
                    };
                    break;
                case CaseFilterItemTypeEnum.DeliveryDate:
                    // From lies 101 to 999 days in the past and To lies 0 to 99 days in the past.
                    // From is therefore always at least two days earlier than To. Both values keep
                    // the current time of day.
                    item = new DateFilter
                    {
                        From = DateTime.Now.AddDays(Random.Next(101, 1000) * -1),
                        To = DateTime.Now.AddDays(Random.Next(0, 100) * -1),
                    };
                    break;
                case CaseFilterItemTypeEnum.LoginName:
                    item = Guid.NewGuid().ToString("N");
                    break;
                // Any other enum member yields a null Item, but ItemElementName is still set to
                // that member.
                default:
                    item = null;
                    break;
            }

            return new CaseFilter { Item = item, ItemElementName = caseFilterItemType };
        }

        public static GetCases CreateGetCases(CaseFilter caseFilter, Pager pager)
        {
            return new GetCases { Filter = caseFilter, Pager = pager };
        }

        /// <summary>
        /// Same identity fields as FillEntityManagement, built on a new base-type instance with a
        /// fresh GUID Id.
        /// </summary>
        public static EntityManagement CreateEntityManagement(IdTypeEnum idType, InformationTypeEnum informationType)
        {
            return new EntityManagement { Id = Guid.NewGuid().ToString("N"), IdType = idType, InformationType = informationType };
        }

        public static ChangeOwner CreateChengeOwner(IdTypeEnum idType, InformationTypeEnum informationType)
        {
            // VerifyResult is always true here, unlike the random verification flag in the other
            // entity builders. LoginName is a separate random GUID string.
            return new ChangeOwner { Id = Guid.NewGuid().ToString("N"), IdType = idType, InformationType = informationType, VerifyResult = true, LoginName = Guid.NewGuid().ToString("N") };
        }

        /// <summary>
        /// Add* obligations are identified by a UserId, while Update* obligations carry Id and
        /// IdType instead. FillAddObligation supplies the same fixed content that GetObligation
        /// uses.
        /// </summary>
        public static AddObligation CreateAddObligation()
        {
            AddObligation addObligation = new AddObligation();
            FillAddObligation(addObligation);
            addObligation.UserId = Guid.NewGuid().ToString("N");
            return addObligation;
        }

        public static AddAlimonyObligation CreateAddAlimonyObligation()
        {
            // AddAlimonyObligation is accepted by FillAlimonyObligation, so it derives from
            // AlimonyObligation and gets the same fixed content.
            AddAlimonyObligation alimonyObligation = new AddAlimonyObligation();
            FillAlimonyObligation(alimonyObligation);
            alimonyObligation.UserId = Guid.NewGuid().ToString("N");
            return alimonyObligation;
        }

        public static AddExecutiveObligation CreateAddExecutiveObligation()
        {
            AddExecutiveObligation executiveObligation = new AddExecutiveObligation();
            FillExecutiveObligation(executiveObligation);
            executiveObligation.UserId = Guid.NewGuid().ToString("N");
            return executiveObligation;
        }

        /// <summary>
        /// Plain obligations get content but no identifier. Only the Add* and Update* subtypes
        /// carry identifiers.
        /// </summary>
        public static Obligation CreateObligation()
        {
            Obligation obligation = new Obligation();
            FillAddObligation(obligation);
            return obligation;
        }

        public static AlimonyObligation CreateAlimonyObligation()
        {
            AlimonyObligation alimonyObligation = new AlimonyObligation();
            FillAlimonyObligation(alimonyObligation);
            return alimonyObligation;
        }

        public static ExecutiveObligation CreateExecutiveObligation()
        {
            ExecutiveObligation executiveObligation = new ExecutiveObligation();
            FillExecutiveObligation(executiveObligation);
            return executiveObligation;
        }

        /// <summary>
        /// Differs from the ProcessSnapshotCase variants in its parameter order (debtor first) and
        /// in setting neither a case Id nor a Notify. Only the UpdateCase fields from
        /// FillUpdateCase and the obligation list are filled.
        /// </summary>
        public static UpdateCase CreateUpdateCaseUpdateAlimonyObligations(object debtor, int obligationCount, IdTypeEnum idType)
        {
            UpdateCase updateCase = CreateUpdateCase(debtor);

            List<UpdateAlimonyObligation> gd = new List<UpdateAlimonyObligation>();
            // A count of zero or less gives an empty array. Each obligation gets a new GUID Id and
            // the supplied idType.
            for (int i = 0; i < obligationCount; i++)
            {
                UpdateAlimonyObligation add = new UpdateAlimonyObligation();
                FillAlimonyObligation(add);
                add.Id = Guid.NewGuid().ToString("N");
                add.IdType = idType;
                gd.Add(add);
            }

            updateCase.Items = new[] { new UpdateCaseAlimonyObligations { AlimonyObligation = gd.ToArray() } };

            return updateCase;
        }

        /// <summary>
        /// Plain-obligation version of the UpdateCase builder above. Every obligation gets
        /// GetObligation's fixed content plus its own Id.
        /// </summary>
        public static UpdateCase CreateUpdateCaseUpdateObligations(object debtor, int obligationCount, IdTypeEnum idType)
        {
            UpdateCase updateCase = CreateUpdateCase(debtor);

            List<UpdateObligation> gd = new List<UpdateObligation>();
            for (int i = 0; i < obligationCount; i++)
            {
                UpdateObligation add = new UpdateObligation();
                GetObligation(add);
                add.Id = Guid.NewGuid().ToString("N");
                add.IdType = idType;
                gd.Add(add);
            }

            updateCase.Items = new[] { new UpdateCaseObligations { Obligation = gd.ToArray() } };

            return updateCase;
        }

        /// <summary>
        /// Executive-obligation version of the UpdateCase builder. Content comes from
        /// FillExecutiveObligation.
        /// </summary>
        public static UpdateCase CreateUpdateCaseUpdateExecutiveObligations(object debtor, int obligationCount, IdTypeEnum idType)
        {
            UpdateCase updateCase = CreateUpdateCase(debtor);

            List<UpdateExecutiveObligation> gd = new List<UpdateExecutiveObligation>();
            for (int i = 0; i < obligationCount; i++)
            {
                UpdateExecutiveObligation add = new UpdateExecutiveObligation();
                FillExecutiveObligation(add);
                add.Id = Guid.NewGuid().ToString("N");
                add.IdType = idType;
                gd.Add(add);
            }

            updateCase.Items = new[] { new UpdateCaseExecutiveObligations { ExecutiveObligation = gd.ToArray() } };

            return updateCase;
        }

        /// <summary>
        /// CreateAddCase supplies the note, debtor and notification, and this method adds one
        /// alimony-obligation group. Each obligation is given only a UserId, never an Id or IdType.
        /// </summary>
        public static AddCase CreateAddCaseAddAlimonyObligations(object debtor, int obligationCount, AddressTypeEnum notificationAddressType)
        {
            AddCase addCase = CreateAddCase(debtor, notificationAddressType);

            List<AddAlimonyObligation> gd = new List<AddAlimonyObligation>();
            for (int i = 0; i < obligationCount; i++)
            {
                AddAlimonyObligation add = new AddAlimonyObligation();
                FillAlimonyObligation(add);
                add.UserId = Guid.NewGuid().ToString("N");
                gd.Add(add);
            }

            // The array is created as a true object[], so a later write of any item type into it
            // is accepted at run time. A covariant typed array would reject such writes with
            // ArrayTypeMismatchException.
            addCase.Items = new object[] { new AddCaseAlimonyObligations { AlimonyObligation = gd.ToArray() } };

            return addCase;
        }

        /// <summary>
        /// Add version for plain obligations. GetObligation fills each AddObligation in place
        /// before a fresh UserId is assigned.
        /// </summary>
        public static AddCase CreateAddCaseAddObligations(object debtor, int obligationCount, AddressTypeEnum notificationAddressType)
        {
            AddCase addCase = CreateAddCase(debtor, notificationAddressType);

            List<AddObligation> gd = new List<AddObligation>();
            for (int i = 0; i < obligationCount; i++)
            {
                AddObligation add = new AddObligation();
                GetObligation(add);
                add.UserId = Guid.NewGuid().ToString("N");
                gd.Add(add);
            }

            addCase.Items = new object[] { new AddCaseObligations { Obligation = gd.ToArray() } };

            return addCase;
        }

        /// <summary>
        /// Add version for executive obligations, following the same pattern as the two builders
        /// above.
        /// </summary>
        public static AddCase CreateAddCaseAddExecutiveObligations(object debtor, int obligationCount, AddressTypeEnum notificationAddressType)
        {
            AddCase addCase = CreateAddCase(debtor, notificationAddressType);

            List<AddExecutiveObligation> gd = new List<AddExecutiveObligation>();
            for (int i = 0; i < obligationCount; i++)
            {
                AddExecutiveObligation add = new AddExecutiveObligation();
                FillExecutiveObligation(add);
                add.UserId = Guid.NewGuid().ToString("N");
                gd.Add(add);
            }

            addCase.Items = new object[] { new AddCaseExecutiveObligations { ExecutiveObligation = gd.ToArray() } };

            return addCase;
        }

        /// <summary>
        /// Creates an UpdateCase that has only the common fields filled. Items is left for the
        /// caller or for the Create* wrappers above.
        /// </summary>
        public static UpdateCase CreateUpdateCase(object debtor)
        {
            UpdateCase updateCase = new UpdateCase();
            FillUpdateCase(updateCase, debtor);
            return updateCase;
        }

        /// <summary>
        /// Writes into the caller's instance, so subtypes such as ProcessSnapshotCase reuse it. The
        /// debtor object is wrapped without any type check, and ShowProvider is set together with
        /// its ShowProviderSpecified companion.
        /// </summary>
        public static void FillUpdateCase(UpdateCase updateCase, object debtor)
        {
            updateCase.Note = Guid.NewGuid().ToString("N");
            updateCase.ShowProvider = true;
            updateCase.ShowProviderSpecified = true;
            updateCase.Debtor = new Debtor { Item = debtor };
        }

        /// <summary>
        /// The notification address is filled by GetAddress and then given the requested type. The
        /// contact details use fixed email and phone values, while the name and role are random
        /// GUID strings.
        /// </summary>
        public static NotifyDebtor CreateNotifyDebtor(AddressTypeEnum addressType)
        {
            NotificationAddress notificationAddress = new NotificationAddress();
            // NotificationAddress is accepted by GetAddress, so it derives from Address.
            // GetAddress writes only the Line array, so setting Type afterwards does not interfere
            // with it.
            GetAddress(notificationAddress);
            notificationAddress.Type = addressType;

            return new NotifyDebtor
            {
                NotificationLanguage = "PL",
                Address = notificationAddress,
                ContactDetails = new ContactDetails
                {
                    Email = "email@domena.com.pl",
                    FullName = Guid.NewGuid().ToString("N"),
                    PhoneNumber = "225234234234",
                    Role = Guid.NewGuid().ToString("N")
                }
            };
        }

        /// <summary>
        /// Items is left unset for the CreateAddCase* wrappers to fill. Unlike FillUpdateCase, this
        /// method does not assign a ShowProviderSpecified flag.
        /// </summary>
        public static AddCase CreateAddCase(object debtor, AddressTypeEnum notificationAddressType)
        {
            return new AddCase
            {
                Note = Guid.NewGuid().ToString("N"),
                ShowProvider = true,
                Debtor = new Debtor { Item = debtor },
                Notify = CreateNotifyDebtor(notificationAddressType)
            };
        }

        /// <summary>
        /// The case reference gets a new GUID Id with the given idType. The payload is stored
        /// unchanged.
        /// </summary>
        public static AddObligationInformation CreateAddObligationInformation(IdTypeEnum idType, object item)
        {
            return new AddObligationInformation
            {
                Case = new AddObligationInformationCase { Id = Guid.NewGuid().ToString("N"), IdType = idType },
                Item = item
            };
        }

        /// <summary>
        /// The suspension runs from one month to two months after today, both at midnight, so the
        /// window is always in the future and ordered. UserId has a fixed prefix followed by a
        /// GUID.
        /// </summary>
        public static AddInformation CreateAddInformation(object item)
        {
            return new AddInformation
            {
                VerifyResult = true,
                UserId = "UserId_" + Guid.NewGuid().ToString("N"),
                SuspendedComment = Guid.NewGuid().ToString("N"),
                SuspendedFrom = DateTime.Today.AddMonths(1),
                SuspendedFromSpecified = true,
                SuspendedTo = DateTime.Today.AddMonths(2),
                SuspendedToSpecified = true,
                Item = item
            };
        }

        /// <summary>
        /// Replaces only Case with a new reference and leaves Item as it was.
        /// </summary>
        public static void FillAddObligationInformation(AddObligationInformation addObligationInformation, IdTypeEnum idType)
        {
            addObligationInformation.Case = new AddObligationInformationCase { Id = Guid.NewGuid().ToString("N"), IdType = idType };
        }

        /// <summary>
        /// Stamps the envelope fields of an input document. The null check throws before anything
        /// is written.
        /// </summary>
        public static void FillInput(SolnonixInput solnonixInput)
        {
            if (solnonixInput == null)
            {
                throw new ArgumentNullException("solnonixInput");
            }

            // Path.GetTempFileName creates an empty file on disk and returns its path, so each
            // call leaves one file behind. It throws IOException if the file cannot be created.
            solnonixInput.FileName = Path.GetTempFileName();
            // Records this class's full type name as the producer.
            solnonixInput.Generator = typeof(global::CALRAZO.Protocols.Solnonix_3_2.Generators.Generator).FullName;
            solnonixInput.TimeStamp = DateTime.Now;
            solnonixInput.TimeStampSpecified = true;
            solnonixInput.Version = "3.2";
        }

        /// <summary>
        /// Stamps the envelope fields of an output document, including an empty FatalError object.
        /// </summary>
        public static void FillOutput(SolnonixOutput solnonixOutput)
        {
            if (solnonixOutput == null)
            {
                throw new ArgumentNullException("solnonixOutput");
            }

            solnonixOutput.FileName = Path.GetTempFileName();
            solnonixOutput.Generator = typeof(global::CALRAZO.Protocols.Solnonix_3_2.Generators.Generator).FullName;
            solnonixOutput.Version = "3.2";
            solnonixOutput.Processed = DateTime.Now;
            // Started is one hour before Processed. Each reads DateTime.Now separately, so the gap
            // can exceed an hour by the tiny time between the two reads.
            solnonixOutput.Started = DateTime.Now.AddHours(-1);
            solnonixOutput.FatalError = new Error();
        }

        /// <summary>
        /// Creates a new Obligation on null, otherwise fills and returns the given instance. Every
        /// field is fixed except Objections, which is random text of 20 to 255 characters. Arrears
        /// and Debt are both 550 PLN.
        /// </summary>
        public static Obligation GetObligation(Obligation obligation)
        {
            if (obligation == null)
            {
                obligation = new Obligation();
            }

            obligation.Arrears = new Money { Currency = "PLN", Amount = 550 };
            obligation.Objections = GenerateString(20, 256);
            obligation.PaymentDate = new DateTime(2010, 1, 1);
            obligation.Proceedings = "TestProceedings_";
            obligation.Title = "TestTitle_";
            obligation.CallSent = new DateTime(2010, 2, 20);
            obligation.Debt = new Money { Currency = "PLN", Amount = 550 };
            obligation.ObligationTypeNode = ObligationTypeEnum.Contract;
            obligation.Note = "TestyNote_";

            return obligation;
        }

        /// <summary>
        /// The due date is six months before today and the paid date five months before, both at
        /// midnight. That puts payment one month after the due date, with 1000 PLN paid of a 2000
        /// PLN total and a fixed text reason.
        /// </summary>
        public static PaidObligation GetPaidObligation(PaidObligation obligation)
        {
            if (obligation == null)
            {
                obligation = new PaidObligation();
            }

            obligation.DueDate = DateTime.Now.Date.AddMonths(-6);
            obligation.PaidDate = DateTime.Now.Date.AddMonths(-5);
            obligation.PaidDebt = new Money { Currency = "PLN", Amount = 1000 };
            obligation.Item = "Some Test Reason";
            obligation.TotalDebt = new Money { Currency = "PLN", Amount = 2000 };

            return obligation;
        }

        /// <summary>
        /// Fills the same baseline as the overload above and then clears the single field named by
        /// fieldEnum. FieldEnum values not listed in the switch leave the object complete.
        /// </summary>
        public static PaidObligation GetPaidObligation(PaidObligation obligation, FieldEnum fieldEnum)
        {
            if (obligation == null)
            {
                obligation = new PaidObligation();
            }

            obligation.DueDate = DateTime.Now.Date.AddMonths(-6);
            obligation.PaidDate = DateTime.Now.Date.AddMonths(-5);
            obligation.PaidDebt = new Money { Currency = "PLN", Amount = 1000 };
            obligation.Item = "Some Test Reason";
            obligation.TotalDebt = new Money { Currency = "PLN", Amount = 2000 };

            switch (fieldEnum)
            {
                case FieldEnum.ObligationDueDate:
                    // DateTime cannot be null, so the minimum value stands in as the cleared date.
                    obligation.DueDate = DateTime.MinValue;
                    break;
                case FieldEnum.ObligationPaidDate:
                    obligation.PaidDate = DateTime.MinValue;
                    break;
                case FieldEnum.ObligationPaidDebt:
                    obligation.PaidDebt = null;
                    break;
                case FieldEnum.ObligationTotalDebt:
                    obligation.TotalDebt = null;
                    break;
                case FieldEnum.ObligationReason:
                    obligation.Item = null;
                    break;
            }

            return obligation;
        }

        /// <summary>
        /// Same baseline, but the reason is the given enum value instead of text. Item is object,
        /// so the enum is boxed.
        /// </summary>
        public static PaidObligation GetPaidObligation(PaidObligation obligation, PaidObligationAddReasonEnum reasonEnum)
        {
            if (obligation == null)
            {
                obligation = new PaidObligation();
            }

            obligation.DueDate = DateTime.Now.Date.AddMonths(-6);
            obligation.PaidDate = DateTime.Now.Date.AddMonths(-5);
            obligation.PaidDebt = new Money { Currency = "PLN", Amount = 1000 };
            obligation.Item = reasonEnum;
            obligation.TotalDebt = new Money { Currency = "PLN", Amount = 2000 };

            return obligation;
        }

        /// <summary>
        /// Same baseline with the caller's reason text. Null or empty text is passed through as
        /// given.
        /// </summary>
        public static PaidObligation GetPaidObligation(PaidObligation obligation, string reason)
        {
            if (obligation == null)
            {
                obligation = new PaidObligation();
            }

            obligation.DueDate = DateTime.Now.Date.AddMonths(-6);
            obligation.PaidDate = DateTime.Now.Date.AddMonths(-5);
            obligation.PaidDebt = new Money { Currency = "PLN", Amount = 1000 };
            obligation.Item = reason;
            obligation.TotalDebt = new Money { Currency = "PLN", Amount = 2000 };

            return obligation;
        }

        /// <summary>
        /// Uses the given currency's member name for both amounts, which stay at 1000 of 2000.
        /// </summary>
        public static PaidObligation GetPaidObligation(PaidObligation obligation, CurrencyEnum currency)
        {
            if (obligation == null)
            {
                obligation = new PaidObligation();
            }

            obligation.DueDate = DateTime.Now.Date.AddMonths(-6);
            obligation.PaidDate = DateTime.Now.Date.AddMonths(-5);
            obligation.PaidDebt = new Money { Currency = currency.ToString(), Amount = 1000 };
            obligation.Item = "Some Test Reason";
            obligation.TotalDebt = new Money { Currency = currency.ToString(), Amount = 2000 };

            return obligation;
        }

        /// <summary>
        /// Throws on null rather than relying on GetObligation's null path. That path would build a
        /// new object the caller never receives.
        /// </summary>
        public static void FillAddObligation(Obligation obligation)
        {
            if (obligation == null)
            {
                throw new ArgumentNullException("obligation");
            }

            GetObligation(obligation);
        }

        /// <summary>
        /// Sets fixed values on the given instance and draws nothing at random. The payment date
        /// comes before the call date.
        /// </summary>
        public static void FillExecutiveObligation(ExecutiveObligation obligation)
        {
            if (obligation == null)
            {
                throw new ArgumentNullException("obligation");
            }

            obligation.Arrears = new Money { Currency = "PLN", Amount = 550 };
            obligation.Objections = "TestObjections_";
            obligation.PaymentDate = new DateTime(2010, 1, 1);
            obligation.Proceedings = "TestProceedings_";
            obligation.Date = new DateTime(2010, 2, 10);
            obligation.DecidingAuthority = "Sąd główny testowy";
            obligation.Signature = "Testowa sygnatura";
            obligation.CallSent = new DateTime(2010, 2, 20);
            obligation.Debt = new Money { Currency = "PLN", Amount = 550 };
            obligation.ExecutiveTypeNode = ExecutiveObligationTypeEnum.Sentence;
            obligation.Note = "TestyNote_";
        }

        /// <summary>
        /// Same fixed content as the executive filler, minus the type node.
        /// </summary>
        public static void FillAlimonyObligation(AlimonyObligation alimonyObligation)
        {
            if (alimonyObligation == null)
            {
                throw new ArgumentNullException("alimonyObligation");
            }

            alimonyObligation.Arrears = new Money { Currency = "PLN", Amount = 550 };
            alimonyObligation.Objections = "TestObjections_";
            alimonyObligation.PaymentDate = new DateTime(2010, 1, 1);
            alimonyObligation.Proceedings = "TestProceedings_";
            alimonyObligation.Date = new DateTime(2010, 2, 10);
            alimonyObligation.DecidingAuthority = "Sąd główny testowy";
            alimonyObligation.Signature = "Testowa sygnatura";
            alimonyObligation.CallSent = new DateTime(2010, 2, 20);
            alimonyObligation.Debt = new Money { Currency = "PLN", Amount = 550 };
            alimonyObligation.Note = "TestNote_";
        }

        /// <summary>
        /// Replaces the debtor's Item, or creates a Debtor if none exists, with a new person of the
        /// chosen kind. It then fills one group of obligations.
        /// </summary>
        public static void FillAddCaseObligations(AddCase addCase, DebtorType debtorType, int obligationsCount)
        {
            if (addCase == null)
            {
                throw new ArgumentNullException("addCase");
            }

            addCase.Debtor = GetDebtor(addCase.Debtor, debtorType);
            addCase.Note = "CaseNote_";
            addCase.ShowProvider = true;
            AddCaseObligations obligations = new AddCaseObligations
            {
                Obligation = new AddObligation[obligationsCount]
            };

            for (int i = 0; i < obligationsCount; i++)
            {
                // These obligations get GetObligation's content but no UserId.
                obligations.Obligation[i] = new AddObligation();
                GetObligation(obligations.Obligation[i]);
            }

            addCase.Items = new object[] { obligations };
        }

        /// <summary>
        /// Paid-obligation counterpart of FillAddCaseObligations. It writes into the given case and
        /// throws for a null case or an unknown debtor type.
        /// </summary>
        public static void FillAddPaidObligationCase(AddPaidObligationCase addCase, DebtorType debtorType, int obligationsCount)
        {
            if (addCase == null)
            {
                throw new ArgumentNullException("addCase");
            }

            addCase.Debtor = GetPaidObligationDebtor(addCase.Debtor, debtorType);
            addCase.ShowProvider = ShowProviderEnum.Selvimex;

            AddPaidObligation[] obligations = new AddPaidObligation[obligationsCount];

            for (int i = 0; i < obligationsCount; i++)
            {
                obligations[i] = new AddPaidObligation();
                // The return value is ignored because the base overload fills the given
                // AddPaidObligation in place. Each obligation gets the 1000-of-2000 PLN baseline
                // with no UserId.
                GetPaidObligation(obligations[i]);
            }

            addCase.Obligations = obligations;
        }

        /// <summary>
        /// Reuses the given Debtor wrapper or creates one, then replaces its Item with a new person
        /// of the requested kind. Any other enum value throws ArgumentOutOfRangeException.
        /// </summary>
        public static Debtor GetDebtor(Debtor debtor, DebtorType debtorType)
        {
            if (debtor == null)
            {
                debtor = new Debtor();
            }

            switch (debtorType)
            {
                case DebtorType.LegalPerson:
                    debtor.Item = GetLegalPerson(null);
                    break;
                case DebtorType.Consumer:
                    debtor.Item = GetConsumer(null);
                    break;
                case DebtorType.Entrepreneur:
                    debtor.Item = GetEntrepreneur(null);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("debtorType");
            }

            return debtor;
        }

        /// <summary>
        /// Same dispatch using the paid-obligation person types, which carry fewer fields.
        /// </summary>
        public static PaidObligationDebtor GetPaidObligationDebtor(PaidObligationDebtor debtor, DebtorType debtorType)
        {
            if (debtor == null)
            {
                debtor = new PaidObligationDebtor();
            }

            switch (debtorType)
            {
                case DebtorType.LegalPerson:
                    debtor.Item = GetPaidObligationLegalPerson(null);
                    break;
                case DebtorType.Consumer:
                    debtor.Item = GetPaidObligationConsumer(null);
                    break;
                case DebtorType.Entrepreneur:
                    debtor.Item = GetPaidObligationEntrepreneur(null);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("debtorType");
            }

            return debtor;
        }

        /// <summary>
        /// Same dispatch, forwarding fieldEnum so the chosen person has one field cleared.
        /// </summary>
        public static PaidObligationDebtor GetPaidObligationDebtor(PaidObligationDebtor debtor, DebtorType debtorType, FieldEnum fieldEnum)
        {
            if (debtor == null)
            {
                debtor = new PaidObligationDebtor();
            }

            switch (debtorType)
            {
                case DebtorType.LegalPerson:
                    debtor.Item = GetPaidObligationLegalPerson(null, fieldEnum);
                    break;
                case DebtorType.Consumer:
                    debtor.Item = GetPaidObligationConsumer(null, fieldEnum);
                    break;
                case DebtorType.Entrepreneur:
                    debtor.Item = GetPaidObligationEntrepreneur(null, fieldEnum);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("debtorType");
            }

            return debtor;
        }

        /// <summary>
        /// Passes one identifier string to whichever person kind is chosen. Consumers store it as
        /// their consumer identity number, and legal persons and entrepreneurs store it as their
        /// non-consumer number.
        /// </summary>
        public static PaidObligationDebtor GetPaidObligationDebtor(PaidObligationDebtor debtor, DebtorType debtorType, string nipOrPesel)
        {
            if (debtor == null)
            {
                debtor = new PaidObligationDebtor();
            }

            switch (debtorType)
            {
                case DebtorType.LegalPerson:
                    debtor.Item = GetPaidObligationLegalPerson(null, nipOrPesel);
                    break;
                case DebtorType.Consumer:
                    debtor.Item = GetPaidObligationConsumer(null, nipOrPesel);
                    break;
                case DebtorType.Entrepreneur:
                    debtor.Item = GetPaidObligationEntrepreneur(null, nipOrPesel);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("debtorType");
            }

            return debtor;
        }

        /// <summary>
        /// Only the identity number and the registration number that comes from REGONGenerator vary
        /// between calls. GetAddress builds a new seat address each time.
        /// </summary>
        public static LegalPerson GetLegalPerson(LegalPerson legalPerson)
        {
            if (legalPerson == null)
            {
                legalPerson = new LegalPerson();
            }

            legalPerson.Selvimex = "Selvimex2";
            legalPerson.IdentityNumber = new NonConsumerIdentityNumber { Item = NIPGenerator.Generate() };
            legalPerson.Name = "Name_LegalPerson";
            legalPerson.RegistrationNumber = "PKN/22/R/1123";
            legalPerson.RegistryName = "Nazwa organu rejestrujacego";
            legalPerson.Regon = REGONGenerator.Generate();
            legalPerson.SeatAddress = GetAddress(null);

            return legalPerson;
        }

        /// <summary>
        /// Reduced legal person with a generated identity number, fixed name and new seat address.
        /// </summary>
        public static PaidObligationLegalPerson GetPaidObligationLegalPerson(PaidObligationLegalPerson legalPerson)
        {
            if (legalPerson == null)
            {
                legalPerson = new PaidObligationLegalPerson();
            }

            legalPerson.IdentityNumber = new NonConsumerIdentityNumber { Item = NIPGenerator.Generate() };
            legalPerson.Name = "Name_LegalPerson";
            legalPerson.SeatAddress = GetAddress(null);

            return legalPerson;
        }

        /// <summary>
        /// Same shape as the overload above, but the caller supplies the identity string.
        /// </summary>
        public static PaidObligationLegalPerson GetPaidObligationLegalPerson(PaidObligationLegalPerson legalPerson, string nip)
        {
            if (legalPerson == null)
            {
                legalPerson = new PaidObligationLegalPerson();
            }

            legalPerson.IdentityNumber = new NonConsumerIdentityNumber { Item = nip };
            legalPerson.Name = "Name_LegalPerson";
            legalPerson.SeatAddress = GetAddress(null);

            return legalPerson;
        }

        /// <summary>
        /// Builds a complete legal person, then clears the one field fieldEnum names. Values that
        /// do not apply to legal persons leave it complete.
        /// </summary>
        public static PaidObligationLegalPerson GetPaidObligationLegalPerson(PaidObligationLegalPerson legalPerson, FieldEnum fieldEnum)
        {
            if (legalPerson == null)
            {
                legalPerson = new PaidObligationLegalPerson();
            }

            legalPerson.IdentityNumber = new NonConsumerIdentityNumber { Item = NIPGenerator.Generate() };
            legalPerson.Name = "Name_LegalPerson";
            legalPerson.SeatAddress = GetAddress(null);

            switch (fieldEnum)
            {
                case FieldEnum.DebtorIdentityNumber:
                    // Clearing the identity number keeps the wrapper and nulls only its Item.
                    legalPerson.IdentityNumber = new NonConsumerIdentityNumber { Item = null };
                    break;
                case FieldEnum.DebtorName:
                    legalPerson.Name = null;
                    break;
                case FieldEnum.DebtorSeatAddress:
                    legalPerson.SeatAddress = null;
                    break;
            }

            return legalPerson;
        }

        /// <summary>
        /// Address and MailingAddress come from two separate GetAddress calls, so they are distinct
        /// objects whose random fourth lines may differ.
        /// </summary>
        public static Consumer GetConsumer(Consumer consumer)
        {
            if (consumer == null)
            {
                consumer = new Consumer();
            }

            consumer.Address = GetAddress(null);
            consumer.MailingAddress = GetAddress(null);
            consumer.FirstName = "FirstName_";
            consumer.IdentityNumber = new ConsumerIdentityNumber { Item = PESELGenerator.Generate() };
            consumer.IsPolishCitizen = true;
            consumer.SecondName = "SecondName_";
            consumer.Surname = "Surname_";

            return consumer;
        }

        /// <summary>
        /// Paid-obligation consumer: the same names and citizenship flag as GetConsumer, without
        /// addresses.
        /// </summary>
        public static PaidObligationConsumer GetPaidObligationConsumer(PaidObligationConsumer consumer)
        {
            if (consumer == null)
            {
                consumer = new PaidObligationConsumer();
            }

            consumer.IdentityNumber = new ConsumerIdentityNumber { Item = PESELGenerator.Generate() };
            consumer.FirstName = "FirstName_";
            consumer.SecondName = "SecondName_";
            consumer.Surname = "Surname_";
            consumer.IsPolishCitizen = true;

            return consumer;
        }

        /// <summary>
        /// The caller's string becomes the identity number as given.
        /// </summary>
        public static PaidObligationConsumer GetPaidObligationConsumer(PaidObligationConsumer consumer, string pesel)
        {
            if (consumer == null)
            {
                consumer = new PaidObligationConsumer();
            }

            consumer.IdentityNumber = new ConsumerIdentityNumber { Item = pesel };
            consumer.FirstName = "FirstName_";
            consumer.SecondName = "SecondName_";
            consumer.Surname = "Surname_";
            consumer.IsPolishCitizen = true;

            return consumer;
        }

        /// <summary>
        /// Fills a complete consumer, then clears one field according to fieldEnum.
        /// </summary>
        public static PaidObligationConsumer GetPaidObligationConsumer(PaidObligationConsumer consumer, FieldEnum fieldEnum)
        {
            if (consumer == null)
            {
                consumer = new PaidObligationConsumer();
            }

            consumer.IdentityNumber = new ConsumerIdentityNumber { Item = PESELGenerator.Generate() };
            consumer.FirstName = "FirstName_";
            consumer.SecondName = "SecondName_";
            consumer.Surname = "Surname_";
            consumer.IsPolishCitizen = true;

            switch (fieldEnum)
            {
                case FieldEnum.DebtorFirstName:
                    consumer.FirstName = null;
                    break;
                case FieldEnum.DebtorIdentityNumber:
                    consumer.IdentityNumber = new ConsumerIdentityNumber { Item = null };
                    break;
                case FieldEnum.DebtorSurname:
                    consumer.Surname = null;
                    break;
                // For consumers, ObligatoryData clears SecondName.
                case FieldEnum.ObligatoryData:
                    consumer.SecondName = null;
                    break;
            }

            return consumer;
        }

        /// <summary>
        /// Carries both a consumer and a non-consumer identity number plus three separately built
        /// addresses. The Name text is fixed and is not derived from the first name or surname.
        /// </summary>
        public static Entrepreneur GetEntrepreneur(Entrepreneur entrepreneur)
        {
            if (entrepreneur == null)
            {
                entrepreneur = new Entrepreneur();
            }

            entrepreneur.MailingAddress = GetAddress(null);
            entrepreneur.ConsumerIdentityNumber = new ConsumerIdentityNumber { Item = PESELGenerator.Generate() };
            entrepreneur.Selvimex = "22442343";
            entrepreneur.FirstName = "FirstName_";
            entrepreneur.NonConsumerIdentityNumber = new NonConsumerIdentityNumber { Item = NIPGenerator.Generate() };
            entrepreneur.IsPolishCitizen = true;
            entrepreneur.SecondName = "SecondName_";
            entrepreneur.Surname = "Surname_";
            entrepreneur.Name = "FirstName_ Surname_ LegalPerson";
            entrepreneur.RegistrationNumber = "PKN/22/R/1123";
            entrepreneur.RegistryName = "Nazwa organu rejestrujacego";
            entrepreneur.Regon = REGONGenerator.Generate();
            entrepreneur.SeatAddress = GetAddress(null);
            entrepreneur.ResidenceAddress = GetAddress(null);

            // Allocates 1 to 9 representatives, each created fresh with random name text.
            entrepreneur.Representatives = new Representative[Random.Next(1, 10)];
            for (int i = 0; i < entrepreneur.Representatives.Length; i++)
            {
                entrepreneur.Representatives[i] = GetRepresentative(null);
            }

            return entrepreneur;
        }

        /// <summary>
        /// Reduced entrepreneur: only the non-consumer identity number, with no consumer number or
        /// personal names.
        /// </summary>
        public static PaidObligationEntrepreneur GetPaidObligationEntrepreneur(PaidObligationEntrepreneur entrepreneur)
        {
            if (entrepreneur == null)
            {
                entrepreneur = new PaidObligationEntrepreneur();
            }

            entrepreneur.MailingAddress = GetAddress(null);
            entrepreneur.NonConsumerIdentityNumber = new NonConsumerIdentityNumber { Item = NIPGenerator.Generate() };
            entrepreneur.IsPolishCitizen = true;
            entrepreneur.Name = "FirstName_ Surname_ LegalPerson";
            entrepreneur.SeatAddress = GetAddress(null);
            entrepreneur.ResidenceAddress = GetAddress(null);

            return entrepreneur;
        }

        /// <summary>
        /// Same as the overload above, with the caller's identity string.
        /// </summary>
        public static PaidObligationEntrepreneur GetPaidObligationEntrepreneur(PaidObligationEntrepreneur entrepreneur, string nip)
        {
            if (entrepreneur == null)
            {
                entrepreneur = new PaidObligationEntrepreneur();
            }

            entrepreneur.MailingAddress = GetAddress(null);
            entrepreneur.NonConsumerIdentityNumber = new NonConsumerIdentityNumber { Item = nip };
            entrepreneur.IsPolishCitizen = true;
            entrepreneur.Name = "FirstName_ Surname_ LegalPerson";
            entrepreneur.SeatAddress = GetAddress(null);
            entrepreneur.ResidenceAddress = GetAddress(null);

            return entrepreneur;
        }

        /// <summary>
        /// Fills a complete entrepreneur, then clears the one field fieldEnum names.
        /// </summary>
        public static PaidObligationEntrepreneur GetPaidObligationEntrepreneur(PaidObligationEntrepreneur entrepreneur, FieldEnum fieldEnum)
        {
            if (entrepreneur == null)
            {
                entrepreneur = new PaidObligationEntrepreneur();
            }

            entrepreneur.MailingAddress = GetAddress(null);
            entrepreneur.NonConsumerIdentityNumber = new NonConsumerIdentityNumber { Item = NIPGenerator.Generate() };
            entrepreneur.IsPolishCitizen = true;
            entrepreneur.Name = "FirstName_ Surname_ LegalPerson";
            entrepreneur.SeatAddress = GetAddress(null);
            entrepreneur.ResidenceAddress = GetAddress(null);

            switch (fieldEnum)
            {
                case FieldEnum.DebtorMailingAddress:
                    entrepreneur.MailingAddress = null;
                    break;
                case FieldEnum.DebtorIdentityNumber:
                    entrepreneur.NonConsumerIdentityNumber = new NonConsumerIdentityNumber { Item = null };
                    break;
                case FieldEnum.DebtorName:
                    entrepreneur.Name = null;
                    break;
                case FieldEnum.DebtorSeatAddress:
                    entrepreneur.SeatAddress = null;
                    break;
                // For entrepreneurs, ObligatoryData clears ResidenceAddress.
                case FieldEnum.ObligatoryData:
                    entrepreneur.ResidenceAddress = null;
                    break;
            }

            return entrepreneur;
        }

        /// <summary>
        /// Each name part is 5 to 31 hexadecimal characters from GenerateString, drawn
        /// independently.
        /// </summary>
        public static Representative GetRepresentative(Representative representative)
        {
            if (representative == null)
            {
                representative = new Representative();
            }

            representative.FirstName = GenerateString(5, 32);
            representative.SecondName = GenerateString(5, 32);
            representative.Surname = GenerateString(5, 32);

            return representative;
        }

        /// <summary>
        /// Always replaces ContactDetails and Address with new objects, even when the given
        /// NotifyDebtor already has them. The email is random text followed by a fixed suffix.
        /// </summary>
        public static NotifyDebtor GetNotificationDebtor(NotifyDebtor notifyDebtor, AddressTypeEnum letterType)
        {
            if (notifyDebtor == null)
            {
                notifyDebtor = new NotifyDebtor();
            }

            notifyDebtor.Email = GenerateString(5, 20) + "DebtorEmail@test.com";
            notifyDebtor.ContactDetails = new ContactDetails();
            notifyDebtor.Address = new NotificationAddress();

            GetContactDetails(notifyDebtor.ContactDetails);
            GetNotificationAddress(notifyDebtor.Address, letterType);

            return notifyDebtor;
        }

        /// <summary>
        /// Replaces the debtor entirely, unlike FillAddCaseObligations, which reuses an existing
        /// Debtor wrapper. The obligations carry no Id or IdType.
        /// </summary>
        public static UpdateCase GetUpdateCaseObligations(UpdateCase updateCase, DebtorType debtorType, int obligationsCount)
        {
            if (updateCase == null)
            {
                updateCase = new UpdateCase();
            }

            updateCase.Debtor = GetDebtor(null, debtorType);
            updateCase.Note = "CaseNote_";
            updateCase.ShowProvider = true;
            UpdateCaseObligations obligations = new UpdateCaseObligations
            {
                Obligation = new UpdateObligation[obligationsCount]
            };

            // Items is assigned before the loop, but it holds the same array reference, so the
            // obligations written afterwards are visible through it.
            updateCase.Items = new[] { obligations };

            for (int i = 0; i < obligationsCount; i++)
            {
                obligations.Obligation[i] = new UpdateObligation();
                GetObligation(obligations.Obligation[i]);
            }

            return updateCase;
        }

        /// <summary>
        /// Type is set before GetAddress, which writes only Line, so the order of these two steps
        /// does not matter.
        /// </summary>
        public static NotificationAddress GetNotificationAddress(NotificationAddress notificationAddress, AddressTypeEnum letterType)
        {
            if (notificationAddress == null)
            {
                notificationAddress = new NotificationAddress();
            }

            notificationAddress.Type = letterType;

            GetAddress(notificationAddress);

            return notificationAddress;
        }

        /// <summary>
        /// The email, name and role use random text of 5 to 19 characters. The phone number is
        /// fixed.
        /// </summary>
        public static ContactDetails GetContactDetails(ContactDetails contactDetails)
        {
            if (contactDetails == null)
            {
                contactDetails = new ContactDetails();
            }
            contactDetails.Email = GenerateString(5, 20) + "@CreditorEmail@test.com";
            contactDetails.FullName = "FullName_" + GenerateString(5, 20);
            contactDetails.PhoneNumber = "+48 555 111 222";
            contactDetails.Role = GenerateString(5, 20);

            return contactDetails;
        }

        /// <summary>
        /// Replaces Line with a new four-element array, which discards any earlier lines, and
        /// leaves CountryCode unchanged. The first three lines are fixed text.
        /// </summary>
        public static Address GetAddress(Address address)
        {
            if (address == null)
            {
                address = new Address();
            }

            address.Line = new String[4];
            address.Line[0] = "ul. Kurkowa 5/11";
            address.Line[1] = "55-322 Wrocław";
            address.Line[2] = "Dopisek";
            // The fourth line is the StringGenerator result in upper case, so it can differ
            // between calls.
            address.Line[3] = StringGenerator.Generate(3).ToUpper();

            return address;
        }

        /// <summary>
        /// Concatenates 32-character GUID strings until the text is long enough, then cuts it to
        /// the drawn length. The result contains only lowercase hexadecimal characters.
        /// </summary>
        public static string GenerateString(int minLength, int maxlength)
        {
            string result = string.Empty;
            // The length runs from minLength to maxlength minus one, since the upper bound is
            // exclusive. For example, GenerateString(20, 256) might draw 70: three GUIDs give 96
            // characters, which are cut to 70. Equal bounds return exactly that length.
            int lenght = Random.Next(minLength, maxlength);
            while (result.Length < lenght)
            {
                result += Guid.NewGuid().ToString("N");
            }

            return result.Substring(0, lenght);
        }

        /// <summary>
        /// Fixed values apart from PaidDate, which is one month before DateTimeProvider.Now and
        /// keeps its time of day. Id is the constant "_id", so each object made here carries the
        /// same Id.
        /// </summary>
        public static UpdatePaidObligation GenerateValidUpdatePaidObligation()
        {
            return new UpdatePaidObligation()
            {
                DueDate = new DateTime(2012, 1, 1),
                Id = "_id",
                IdType = IdTypeEnum.UserId,
                IsSumOfInstallments = false,
                PaidDate = DateTimeProvider.Now.AddMonths(-1),
                PaidDebt = new Money()
                {
                    Amount = 1000,
                    Currency = "PLN"
                },
                TotalDebt = new Money()
                {
                    Amount = 2000,
                    Currency = "PLN"
                },
                Item = "_otherReason"
            };
        }

        /// <summary>
        /// Same values as the parameterless overload, except that Item comes from the nullable
        /// reason.
        /// </summary>
        public static UpdatePaidObligation GenerateValidUpdatePaidObligation(PaidObligationAddReasonEnum? reason)
        {
            string item = null;

            UpdatePaidObligation updatePaidObligation = new UpdatePaidObligation()
            {
                DueDate = new DateTime(2012, 1, 1),
                Id = "_id",
                IdType = IdTypeEnum.UserId,
                IsSumOfInstallments = false
            };

            updatePaidObligation.PaidDate = DateTimeProvider.Now.AddMonths(-1);
            updatePaidObligation.PaidDebt = new Money
            {
                Amount = 1000,
                Currency = "PLN"
            };
            updatePaidObligation.TotalDebt = new Money
            {
                Amount = 2000,
                Currency = "PLN"
            };
            // The cast to object lets the conditional combine an enum with a string. With a value,
            // Item holds the boxed enum; with null, Item is the local, which is null.
            updatePaidObligation.Item = reason != null ? (object)reason.Value : item;

            return updatePaidObligation;
        }

        /// <summary>
        /// Returns four objects: three with an enum reason and one whose reason is null.
        /// </summary>
        public static UpdatePaidObligation[] GenerateValidUpdatePaidObligations()
        {
            return new[]
            {
                GenerateValidUpdatePaidObligation(PaidObligationAddReasonEnum.Bill),
                GenerateValidUpdatePaidObligation(PaidObligationAddReasonEnum.Contract),
                GenerateValidUpdatePaidObligation(PaidObligationAddReasonEnum.Invoice),
                GenerateValidUpdatePaidObligation(null)
            };
        }

        /// <summary>
        /// Like CreateInformatioManagementInputOrder, but the Id comes from
        /// StringGenerator.Generate(128) instead of a GUID.
        /// </summary>
        public static InformationManagementOrder InformationManagementOrderMax(object item, InformationManagementOrderType informationManagementOrderType)
        {
            InformationManagementOrder informationManagementOrder =
                new InformationManagementOrder
                {
                    Item = item,
                    Id = StringGenerator.Generate(128),
                    InformationManagementOrderType = informationManagementOrderType
                };

            return informationManagementOrder;
        }

        public static GetInformations GetInformations(GetInformationsBase item)
        {
            return new GetInformations
            {
                Item = item
            };
        }

        /// <summary>
        /// StartIndex ranges from 0 to 999, so it can be zero here, unlike CreatePager. Count is
        /// "max" or 100 to 999.
        /// </summary>
        public static GetPaidObligationCases GetPaidObligationCases(bool maxItems)
        {
            GetPaidObligationCases getPaidObligationCases = new GetPaidObligationCases
            {
                Pager = new Pager
                {
                    StartIndex = Random.Next(0, 1000).ToString(),
                    Count = maxItems ? "max" : Random.Next(100, 1000).ToString(CultureInfo.InvariantCulture)
                }
            };

            return getPaidObligationCases;
        }

        /// <summary>
        /// Same as CreateEntityManagement, except for the Id, which comes from
        /// StringGenerator.Generate(128).
        /// </summary>
        public static EntityManagement EntityManagementMax(IdTypeEnum idType, InformationTypeEnum informationType)
        {
            EntityManagement entityManagement =
                new EntityManagement
                {
                    Id = StringGenerator.Generate(128),
                    IdType = idType,
                    InformationType = informationType
                };

            return entityManagement;
        }

        /// <summary>
        /// The suspension starts one day and ends two days after DateTimeProvider.Now. Both values
        /// keep the time of day, unlike CreateAddInformation, which uses midnight.
        /// </summary>
        public static AddInformation AddInformationMax(object item)
        {
            AddInformation addInformation =
                new AddInformation
                {
                    Item = item,
                    UserId = "UserId_" + Guid.NewGuid().ToString("N"),
                    VerifyResult = true,
                    SuspendedFrom = DateTimeProvider.Now.AddDays(1),
                    SuspendedFromSpecified = true,
                    SuspendedTo = DateTimeProvider.Now.AddDays(2),
                    SuspendedToSpecified = true,
                    SuspendedComment = StringGenerator.Generate(128)
                };

            return addInformation;
        }

        /// <summary>
        /// Create a Schema AddPaidObligationInformation object
        /// </summary>
        /// <param name="caseIdType"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        public static AddPaidObligationInformation AddPaidObligationInformationMax(IdTypeEnum caseIdType, PaidObligationAddReasonEnum reason)
        {
            // The case Id uses the 128 argument, and the payload is a PaidObligationMax built
            // around the given reason, which is boxed into the object parameter.
            AddPaidObligationInformation addPaidObligationInformation =
                new AddPaidObligationInformation
                {
                    Case = new AddPaidObligationInformationCase
                           {
                               Id = StringGenerator.Generate(128),
                               IdType = caseIdType
                           },
                    Item = PaidObligationMax(reason)
                };

            return addPaidObligationInformation;
        }

        /// <summary>
        /// Generates a validated PaidObligationDebtor object based on a specific debtor type.
        /// </summary>
        /// <param name="debtorType">The debtor type to be generated</param>
        /// <param name="isPolishCitizenOrFromEu">Indicates whether the debtor is a polish citizen or from an EU country. In the case of the Legal Person this indicates whether it is Eu or not.</param>
        /// <param name="nonConsumerIdentityNumber">The Non Consumer Identity Number</param>
        /// <param name="consumerIdentityNumber">The Consumer Identity Number</param>
        /// <returns>A PaidObligationDebtor object (validated against the schema)</returns>
        public static PaidObligationDebtor PaidObligationDebtorMax(DebtorType debtorType, bool isPolishCitizenOrFromEu, string nonConsumerIdentityNumber, string consumerIdentityNumber)
        {
            // With no default branch, a debtorType outside the three cases leaves Item null
            // instead of throwing as GetDebtor does. The caller's identity strings are passed
            // through unchecked.
            PaidObligationDebtor paidObligationDebtor = new PaidObligationDebtor();
            switch (debtorType)
            {
                case DebtorType.Consumer:
                    paidObligationDebtor.Item = PaidObligationConsumerMax(isPolishCitizenOrFromEu, consumerIdentityNumber);
                    break;
                case DebtorType.Entrepreneur:
                    paidObligationDebtor.Item = PaidObligationEntrepreneurMax(isPolishCitizenOrFromEu, nonConsumerIdentityNumber);
                    break;
                case DebtorType.LegalPerson:
                    paidObligationDebtor.Item = PaidObligationLegalPersonMax(isPolishCitizenOrFromEu, nonConsumerIdentityNumber);
                    break;
            }

            return paidObligationDebtor;
        }

        /// <summary>
        /// Generates a validated PaidObligationDebtor object based on a specific debtor type.
        /// </summary>
        /// <param name="debtorType">The debtor type to be generated</param>
        /// <param name="isPolishCitizenOrFromEu">Indicates whether the debtor is a polish citizen or from an EU country. In the case of the Legal Person this indicates whether it is Eu or not.</param>
        /// <returns>A PaidObligationDebtor object (validated against the schema)</returns>
        public static PaidObligationDebtor PaidObligationDebtorMax(DebtorType debtorType, bool isPolishCitizenOrFromEu)
        {
            // Leaves the identity numbers to the single-argument *Max overloads, which generate
            // them according to the flag.
            PaidObligationDebtor paidObligationDebtor = new PaidObligationDebtor();
            switch (debtorType)
            {
                case DebtorType.Consumer:
                    paidObligationDebtor.Item = PaidObligationConsumerMax(isPolishCitizenOrFromEu);
                    break;
                case DebtorType.Entrepreneur:
                    paidObligationDebtor.Item = PaidObligationEntrepreneurMax(isPolishCitizenOrFromEu);
                    break;
                case DebtorType.LegalPerson:
                    paidObligationDebtor.Item = PaidObligationLegalPersonMax(isPolishCitizenOrFromEu);
                    break;
            }

            return paidObligationDebtor;
        }

        /// <summary>
        /// The three type tests are independent, so an Item matching none of them gives a clone
        /// with a null Item. A null paidObligationDebtor throws NullReferenceException.
        /// </summary>
        public static PaidObligationDebtor PaidObligationDebtorClone(PaidObligationDebtor paidObligationDebtor)
        {
            PaidObligationDebtor addPaidObligationDebtor = new PaidObligationDebtor();

            if (paidObligationDebtor.Item is PaidObligationConsumer)
            {
                addPaidObligationDebtor.Item = PaidObligationConsumerClone(paidObligationDebtor.Item as PaidObligationConsumer);
            }

            if (paidObligationDebtor.Item is PaidObligationEntrepreneur)
            {
                addPaidObligationDebtor.Item = PaidObligationEntrepreneurClone(paidObligationDebtor.Item as PaidObligationEntrepreneur);
            }

            if (paidObligationDebtor.Item is PaidObligationLegalPerson)
            {
                addPaidObligationDebtor.Item = PaidObligationLegalPersonClone(paidObligationDebtor.Item as PaidObligationLegalPerson);
            }

            return addPaidObligationDebtor;
        }

        /// <summary>
        /// String.Clone returns the same instance, and strings cannot change, so the clone shares
        /// its text values while owning new objects around them. A null FirstName, SecondName or
        /// Surname throws NullReferenceException, for example after GetPaidObligationConsumer has
        /// cleared one through FieldEnum.
        /// </summary>
        public static PaidObligationConsumer PaidObligationConsumerClone(PaidObligationConsumer paidObligationConsumer)
        {
            PaidObligationConsumer paidObligationConsumerRequest = new PaidObligationConsumer
            {
                FirstName = paidObligationConsumer.FirstName.Clone().ToString(),
                SecondName = paidObligationConsumer.SecondName.Clone().ToString(),
                Surname = paidObligationConsumer.Surname.Clone().ToString(),
                IsPolishCitizen = paidObligationConsumer.IsPolishCitizen,
                IdentityNumber = ConsumerIdentityNumberClone(paidObligationConsumer.IdentityNumber)
            };

            return paidObligationConsumerRequest;
        }

        /// <summary>
        /// Copies the name, identity number and seat address. A null SeatAddress throws inside
        /// AddressClone.
        /// </summary>
        public static PaidObligationLegalPerson PaidObligationLegalPersonClone(PaidObligationLegalPerson paidObligationLegalPerson)
        {
            PaidObligationLegalPerson paidObligationLegalPersonRequest = new PaidObligationLegalPerson
            {
                Name = paidObligationLegalPerson.Name.Clone().ToString(),
                IdentityNumber = NonConsumerIdentityNumberClone(paidObligationLegalPerson.IdentityNumber),
                SeatAddress = AddressClone(paidObligationLegalPerson.SeatAddress)
            };

            return paidObligationLegalPersonRequest;
        }

        /// <summary>
        /// Copies each address through AddressClone, so the clone does not share Address objects
        /// with the source.
        /// </summary>
        public static PaidObligationEntrepreneur PaidObligationEntrepreneurClone(PaidObligationEntrepreneur paidObligationEntrepreneur)
        {
            PaidObligationEntrepreneur paidObligationEntrepreneurRequest = new PaidObligationEntrepreneur
            {
                MailingAddress = AddressClone(paidObligationEntrepreneur.MailingAddress),
                Name = paidObligationEntrepreneur.Name.Clone().ToString(),
                NonConsumerIdentityNumber = NonConsumerIdentityNumberClone(paidObligationEntrepreneur.NonConsumerIdentityNumber),
                ResidenceAddress = AddressClone(paidObligationEntrepreneur.ResidenceAddress),
                IsPolishCitizen = paidObligationEntrepreneur.IsPolishCitizen,
                SeatAddress = AddressClone(paidObligationEntrepreneur.SeatAddress)
            };

            return paidObligationEntrepreneurRequest;
        }

        /// <summary>
        /// Copies both fields into a new Money, so later edits to the clone leave the source alone.
        /// A null money throws NullReferenceException.
        /// </summary>
        public static CALRAZO.Protocols.Solnonix_3_2.Schema.Common.Money MoneyClone(CALRAZO.Protocols.Solnonix_3_2.Schema.Common.Money money)
        {
            CALRAZO.Protocols.Solnonix_3_2.Schema.Common.Money moneyClone = new Money
            {
                Amount = money.Amount,
                Currency = money.Currency
            };

            return moneyClone;
        }

        /// <summary>
        /// Clones the debtor and every obligation, and copies ShowProvider as a value.
        /// </summary>
        public static AddPaidObligationCase AddPaidObligationCaseClone(AddPaidObligationCase addPaidObligationCase)
        {
            AddPaidObligationCase addPaidObligationCaseRequest = new AddPaidObligationCase
            {
                Debtor = PaidObligationDebtorClone(addPaidObligationCase.Debtor),
                ShowProvider = addPaidObligationCase.ShowProvider
            };

            // A null Obligations array stays null in the clone, while an empty one is copied as an
            // empty array.
            if (addPaidObligationCase.Obligations != null)
            {
                addPaidObligationCaseRequest.Obligations = new AddPaidObligation[addPaidObligationCase.Obligations.Length];

                for (int i = 0; i < addPaidObligationCaseRequest.Obligations.Length; i++)
                {
                    addPaidObligationCaseRequest.Obligations[i] = AddPaidObligationClone(addPaidObligationCase.Obligations[i]);
                }
            }

            return addPaidObligationCaseRequest;
        }

        /// <summary>
        /// Mirrors AddPaidObligationCaseClone for update cases, with obligations copied by
        /// UpdatePaidObligationClone.
        /// </summary>
        public static UpdatePaidObligationCase UpdatePaidObligationCaseClone(UpdatePaidObligationCase updatePaidObligationCase)
        {
            UpdatePaidObligationCase updatePaidObligationCaseRequest = new UpdatePaidObligationCase
            {
                Debtor = PaidObligationDebtorClone(updatePaidObligationCase.Debtor),
                ShowProvider = updatePaidObligationCase.ShowProvider
            };

            if (updatePaidObligationCase.Obligations != null)
            {
                updatePaidObligationCaseRequest.Obligations = new UpdatePaidObligation[updatePaidObligationCase.Obligations.Length];

                for (int i = 0; i < updatePaidObligationCaseRequest.Obligations.Length; i++)
                {
                    updatePaidObligationCaseRequest.Obligations[i] = UpdatePaidObligationClone(updatePaidObligationCase.Obligations[i]);
                }
            }

            return updatePaidObligationCaseRequest;
        }

        /// <summary>
        /// Turns an add case into an update case with the same debtor and payments, so the same
        /// data can be sent again as an update.
        /// </summary>
        public static UpdatePaidObligationCase UpdatePaidObligationCaseFromAddPaidObligationCase(AddPaidObligationCase addPaidObligationCase)
        {
            UpdatePaidObligationCase updatePaidObligationCaseRequest = new UpdatePaidObligationCase
            {
                Debtor = PaidObligationDebtorClone(addPaidObligationCase.Debtor),
                ShowProvider = addPaidObligationCase.ShowProvider
            };

            if (addPaidObligationCase.Obligations != null)
            {
                updatePaidObligationCaseRequest.Obligations = new UpdatePaidObligation[addPaidObligationCase.Obligations.Length];

                for (int i = 0; i < updatePaidObligationCaseRequest.Obligations.Length; i++)
                {
                    updatePaidObligationCaseRequest.Obligations[i] = new UpdatePaidObligation();
                    FillPaidObligationClone(addPaidObligationCase.Obligations[i], updatePaidObligationCaseRequest.Obligations[i]);

                    // The add obligation's UserId becomes the update's Id with IdType UserId. When
                    // UserId is null, Id stays unset and IdType keeps its default value.
                    if (addPaidObligationCase.Obligations[i].UserId != null)
                    {
                        updatePaidObligationCaseRequest.Obligations[i].Id = addPaidObligationCase.Obligations[i].UserId.Clone().ToString();
                        updatePaidObligationCaseRequest.Obligations[i].IdType = IdTypeEnum.UserId;
                    }
                }
            }

            return updatePaidObligationCaseRequest;
        }

        /// <summary>
        /// Copies the shared payment fields, then UserId.
        /// </summary>
        public static AddPaidObligation AddPaidObligationClone(AddPaidObligation addPaidObligation)
        {
            AddPaidObligation addPaidObligationRequest = new AddPaidObligation();
            FillPaidObligationClone(addPaidObligation, addPaidObligationRequest);
            // UserId is cloned without a null check, so an obligation that has no UserId throws
            // here.
            addPaidObligationRequest.UserId = addPaidObligation.UserId.Clone().ToString();

            return addPaidObligationRequest;
        }

        public static UpdatePaidObligation UpdatePaidObligationClone(UpdatePaidObligation updatePaidObligation)
        {
            UpdatePaidObligation updatePaidObligationRequest = new UpdatePaidObligation();
            FillPaidObligationClone(updatePaidObligation, updatePaidObligationRequest);

            // Id is copied only when present, while IdType is copied in every case.
            if (updatePaidObligation.Id != null)
            {
                updatePaidObligationRequest.Id = updatePaidObligation.Id.Clone().ToString();
            }

            updatePaidObligationRequest.IdType = updatePaidObligation.IdType;

            return updatePaidObligationRequest;
        }

        /// <summary>
        /// Copies the payment fields shared by add and update obligations into an existing output
        /// object.
        /// </summary>
        public static void FillPaidObligationClone(PaidObligation input, PaidObligation output)
        {
            output.DueDate = input.DueDate;
            output.IsSumOfInstallments = input.IsSumOfInstallments;
            // Text reasons are copied as strings. Every other Item is unboxed as
            // PaidObligationAddReasonEnum: a null Item throws NullReferenceException and any other
            // type throws InvalidCastException.
            if (input.Item is String)
            {
                output.Item = ((String)input.Item).ToString().Clone().ToString();
            }
            else
            {
                output.Item = (PaidObligationAddReasonEnum)input.Item;
            }

            output.PaidDate = input.PaidDate;
            output.PaidDebt = MoneyClone(input.PaidDebt);
            output.TotalDebt = MoneyClone(input.TotalDebt);
        }

        /// <summary>
        /// CountryCode is copied as is. Line gets a new array, so edits to the clone's lines do not
        /// reach the source.
        /// </summary>
        public static Address AddressClone(Address address)
        {
            var cloneAddress = new Address
            {
                CountryCode = address.CountryCode
            };

            // A null Line stays null, but a null entry inside Line throws when its Clone is
            // called.
            if (address.Line != null)
            {
                cloneAddress.Line = new string[address.Line.Length];

                for (int i = 0; i < cloneAddress.Line.Length; i++)
                {
                    cloneAddress.Line[i] = address.Line[i].Clone().ToString();
                }
            }

            return cloneAddress;
        }

        /// <summary>
        /// A CustomNumber is rebuilt through its two-argument constructor from its Type and Value.
        /// Any other Item is stored as its ToString text, and a null Item throws.
        /// </summary>
        public static ConsumerIdentityNumber ConsumerIdentityNumberClone(ConsumerIdentityNumber consumerIdentityNumber)
        {
            ConsumerIdentityNumber result = new ConsumerIdentityNumber();
            if (consumerIdentityNumber.Item is CustomNumber)
            {
                var item = consumerIdentityNumber.Item as CustomNumber;
                result.Item = new CustomNumber(item.Type.Clone().ToString(), item.Value.Clone().ToString());
            }
            else
            {
                result.Item = consumerIdentityNumber.Item.ToString().Clone().ToString();
            }

            return result;
        }

        /// <summary>
        /// Same logic as ConsumerIdentityNumberClone, for non-consumer numbers.
        /// </summary>
        public static NonConsumerIdentityNumber NonConsumerIdentityNumberClone(NonConsumerIdentityNumber nonConsumerIdentityNumber)
        {
            NonConsumerIdentityNumber result = new NonConsumerIdentityNumber();
            if (nonConsumerIdentityNumber.Item is CustomNumber)
            {
                var item = nonConsumerIdentityNumber.Item as CustomNumber;
                result.Item = new CustomNumber(item.Type.Clone().ToString(), item.Value.Clone().ToString());
            }
            else
            {
                result.Item = nonConsumerIdentityNumber.Item.ToString().Clone().ToString();
            }

            return result;
        }

        /// <summary>
        /// Create a Schema AdPaidObligationCase (with all possible ways of paying with various debtors types and one mock value based on a specific debtor)
        /// </summary>
        /// <param name="debtor"></param>
        /// <returns>A AddPaidObligationCase object</returns>
        public static AddPaidObligationCase AddPaidObligationCaseMax(PaidObligationDebtor debtor)
        {
            // The given debtor is stored by reference, not cloned.
            AddPaidObligationCase addPaidObligationCase =
                new AddPaidObligationCase
                {
                    ShowProvider = ShowProviderEnum.Selvimex,
                    Debtor = debtor
                };

            var enumArray = Enum.GetValues(typeof(PaidObligationAddReasonEnum));
            // Holds one obligation per member of PaidObligationAddReasonEnum plus one more for a
            // text reason. For example, an enum of three members gives four obligations, at
            // indices 0 to 2 for enum reasons and index 3 for the text.
            addPaidObligationCase.Obligations = new AddPaidObligation[enumArray.Length + 1];

            for (int i = 0; i < enumArray.Length; i++)
            {
                var reason = (PaidObligationAddReasonEnum)enumArray.GetValue(i);
                addPaidObligationCase.Obligations[i] = AddPaidObligationMax(reason);
            }

            // The last slot receives a StringGenerator.Generate(32) string as its reason.
            addPaidObligationCase.Obligations[enumArray.Length] = AddPaidObligationMax(StringGenerator.Generate(32));

            return addPaidObligationCase;
        }

        /// <summary>
        /// Create a Schema UpdatePaidObligationCase (with all possible ways of updating payments with various debtors types and one mock value based on a specific debtor)
        /// </summary>
        /// <param name="debtor"></param>
        /// <returns>A UpdatePaidObligationCase object</returns>
        public static UpdatePaidObligationCase UpdatePaidObligationCaseMax(PaidObligationDebtor debtor)
        {
            UpdatePaidObligationCase updatePaidObligationCase =
                new UpdatePaidObligationCase
                {
                    ShowProvider = ShowProviderEnum.Selvimex,
                    Debtor = debtor
                };

            var enumArray = Enum.GetValues(typeof(PaidObligationAddReasonEnum));
            // Same layout as AddPaidObligationCaseMax: enum reasons first, then one text reason at
            // the end.
            updatePaidObligationCase.Obligations = new UpdatePaidObligation[enumArray.Length + 1];

            for (int i = 0; i < enumArray.Length; i++)
            {
                var reason = (PaidObligationAddReasonEnum)enumArray.GetValue(i);
                updatePaidObligationCase.Obligations[i] = UpdatePaidObligationMax(reason);
            }

            updatePaidObligationCase.Obligations[enumArray.Length] = UpdatePaidObligationMax(StringGenerator.Generate(32));

            return updatePaidObligationCase;
        }

        /// <summary>
        /// Create a Schema UpdatePaidObligation
        /// </summary>
        /// <param name="reason"></param>
        /// <returns></returns>
        public static UpdatePaidObligation UpdatePaidObligationMax(object reason)
        {
            // Each update obligation gets a 128-argument Id with IdType UserId. Its payment fields
            // come from FillPaidObligationMax.
            UpdatePaidObligation updatePaidObligation = new UpdatePaidObligation();
            FillPaidObligationMax(updatePaidObligation, reason);
            updatePaidObligation.Id = StringGenerator.Generate(128);
            updatePaidObligation.IdType = IdTypeEnum.UserId;
            return updatePaidObligation;
        }

        /// <summary>
        /// Create a Schema AddPaidObligation
        /// </summary>
        /// <param name="reason"></param>
        /// <returns></returns>
        public static AddPaidObligation AddPaidObligationMax(object reason)
        {
            // Add counterpart of UpdatePaidObligationMax, with a UserId instead of Id and IdType.
            AddPaidObligation addPaidObligation = new AddPaidObligation();
            FillPaidObligationMax(addPaidObligation, reason);
            addPaidObligation.UserId = StringGenerator.Generate(128);
            return addPaidObligation;
        }

        /// <summary>
        /// Create a Schema PaidObligation
        /// </summary>
        /// <param name="reason"></param>
        /// <returns></returns>
        public static PaidObligation PaidObligationMax(object reason)
        {
            // Gives the base type the same random payment data, with no identifier.
            PaidObligation addPaidObligation = new PaidObligation();
            FillPaidObligationMax(addPaidObligation, reason);
            return addPaidObligation;
        }

        /// <summary>
        /// Like PaidObligationMax, but the reason is always generated text.
        /// </summary>
        public static PaidObligation PaidObligationMaxOtherReason()
        {
            PaidObligation addPaidObligation = new PaidObligation();
            FillPaidObligationMax(addPaidObligation, StringGenerator.Generate(128));//other reason (string) max 128 characters long
            return addPaidObligation;
        }

        /// <summary>
        /// Fill a Schema AddPaidObligation with valid data created from mocked values
        /// </summary>
        /// <param name="paidObligation"></param>
        /// <param name="reason"></param>
        public static void FillPaidObligationMax(PaidObligation paidObligation, object reason)
        {
            // The total is a whole number from 110 to 9999 plus a tenth from 0.0 to 0.9. The tenth
            // comes from integer 0 to 9 divided by decimal 10, which keeps the fraction.
            decimal amountTotalDebt = Random.Next(110, 10000) + Random.Next(0, 10) / 10M;
            // The whole part of the paid amount ranges from 100 up to the total's whole part minus
            // 2, so the paid amount stays below the total. For example, a total of 500.3 gives
            // Next(100, 499), so at most 498 plus 0.9, which is 498.9. Even the smallest total,
            // 110.0, allows at most 108.9.
            decimal amountPaidDebt = Random.Next(100, (int)amountTotalDebt - 1) + Random.Next(0, 10) / 10M;
            paidObligation.Item = reason;
            paidObligation.PaidDebt = MoneyInPLN(amountPaidDebt);
            paidObligation.TotalDebt = MoneyInPLN(amountTotalDebt);
            // The due date falls 1 to 5 whole months before DateTimeProvider.Now, truncated to
            // midnight.
            paidObligation.DueDate = DateTimeProvider.Now.AddMonths(Random.Next(1, 6) * (-1)).Date;
            // The payment comes 0 to 13 days after the due date, drawn from a new System.Random
            // rather than the shared field. Since the due date is at least a month back, the paid
            // date is normally still in the past.
            paidObligation.PaidDate = paidObligation.DueDate.AddDays((new System.Random()).Next(14)).Date;
            paidObligation.IsSumOfInstallments = true;
        }

        /// <summary>
        /// Create a Schema Money in PLN based on a decimal value
        /// </summary>
        /// <param name="value">The value to be measured in PLN</param>
        /// <returns>A Money Object</returns>
        public static Money MoneyInPLN(decimal value)
        {
            // The amount is stored unrounded with currency PLN.
            Money money =
                new Money
                {
                    Currency = "PLN",
                    Amount = value
                };

            return money;
        }

        /// <summary>
        /// Create a Schema PaidObligationConsumer
        /// </summary>
        /// <param name="consumerIdentityNumber"></param>
        /// <param name="isPolishCitizen"></param>
        /// <returns></returns>
        public static PaidObligationConsumer PaidObligationConsumerMax(bool isPolishCitizen, string consumerIdentityNumber)
        {
            // The names use the 32, 64 and 32 arguments. The flag chooses a plain identity string
            // or a CustomNumber with a random type.
            PaidObligationConsumer paidObligationConsumer =
                new PaidObligationConsumer
                {
                    FirstName = StringGenerator.Generate(32),
                    Surname = StringGenerator.Generate(64),
                    SecondName = StringGenerator.Generate(32),
                    IsPolishCitizen = isPolishCitizen,
                    IdentityNumber = isPolishCitizen ? ConsumerIdentityNumberPesel(consumerIdentityNumber) : ConsumerIdentityNumberOther(consumerIdentityNumber)
                };

            return paidObligationConsumer;
        }

        /// <summary>
        /// Create a Schema PaidObligationConsumer
        /// </summary>
        /// <param name="isPolishCitizen"></param>
        /// <returns></returns>
        public static PaidObligationConsumer PaidObligationConsumerMax(bool isPolishCitizen)
        {
            // Generates the identity string to match the flag, then forwards it to the
            // two-argument overload.
            return PaidObligationConsumerMax(isPolishCitizen, isPolishCitizen ? PESELGenerator.Generate() : StringGenerator.Generate(32));
        }

        /// <summary>
        /// Create a Schema PaidObligationLegalPerson
        /// </summary>
        /// <param name="fromEU"></param>
        /// <returns></returns>
        public static PaidObligationLegalPerson PaidObligationLegalPersonMax(bool fromEU)
        {
            // A true fromEU gets an identity from NIPGenerator; false gets StringGenerator text.
            // The two-argument overload then wraps it accordingly.
            return PaidObligationLegalPersonMax(fromEU, fromEU ? NIPGenerator.Generate() : StringGenerator.Generate(32));
        }

        /// <summary>
        /// Create a Schema PaidObligationLegalPerson
        /// </summary>
        /// <param name="fromEU"></param>
        /// <param name="nonConsumerIdentityNumber"></param>
        /// <returns></returns>
        public static PaidObligationLegalPerson PaidObligationLegalPersonMax(bool fromEU, string nonConsumerIdentityNumber)
        {
            // The flag chooses both the identity wrapper and the seat address country: "PL" when
            // true, or upper-case generated text from Generate(2) when false.
            PaidObligationLegalPerson paidObligationLegalPerson =
                new PaidObligationLegalPerson
                {
                    Name = StringGenerator.Generate(128),
                    IdentityNumber = fromEU ? NonConsumerIdentityNumberTaxId(nonConsumerIdentityNumber) : NonConsumerIdentityNumberOther(nonConsumerIdentityNumber),
                    SeatAddress = AddressMax(fromEU ? "PL" : StringGenerator.Generate(2).ToUpper())
                };

            return paidObligationLegalPerson;
        }

        /// <summary>
        /// Create a Schema PaidObligationEntrepreneur
        /// </summary>
        /// <param name="isPolishCitizen"></param>
        /// <returns></returns>
        public static PaidObligationEntrepreneur PaidObligationEntrepreneurMax(bool isPolishCitizen)
        {
            // Mirrors the legal-person overload, keyed on the citizenship flag.
            return PaidObligationEntrepreneurMax(isPolishCitizen, isPolishCitizen ? NIPGenerator.Generate() : StringGenerator.Generate(32));
        }

        /// <summary>
        /// Create a Schema PaidObligationEntrepreneur
        /// </summary>
        /// <param name="isPolishCitizen"></param>
        /// <param name="nonConsumerIdentityNumber"></param>
        /// <returns></returns>
        public static PaidObligationEntrepreneur PaidObligationEntrepreneurMax(bool isPolishCitizen, string nonConsumerIdentityNumber)
        {
            // In the non-Polish case, each of the three addresses draws its own country code from
            // Generate(3), so the codes may differ from one another.
            PaidObligationEntrepreneur paidObligationEntrepreneur =
                new PaidObligationEntrepreneur
                {
                    Name = StringGenerator.Generate(128),
                    NonConsumerIdentityNumber = isPolishCitizen ? NonConsumerIdentityNumberTaxId(nonConsumerIdentityNumber) : NonConsumerIdentityNumberOther(nonConsumerIdentityNumber),
                    MailingAddress = AddressMax(isPolishCitizen ? "PL" : StringGenerator.Generate(3).ToUpper()),
                    ResidenceAddress = AddressMax(isPolishCitizen ? "PL" : StringGenerator.Generate(3).ToUpper()),
                    SeatAddress = AddressMax(isPolishCitizen ? "PL" : StringGenerator.Generate(3).ToUpper()),
                    IsPolishCitizen = isPolishCitizen
                };

            return paidObligationEntrepreneur;
        }

        /// <summary>
        /// Create a Schema AddressMax with the countryCode variable
        /// </summary>
        /// <param name="countryCode"></param>
        /// <returns></returns>
        public static Address AddressMax(string countryCode)
        {
            Address address = new Address { Line = new String[4] };
            for (int i = 1; i < 4; i++)
                address.Line[i] = StringGenerator.Generate(128);
            // The zip code and a space come first. The filler length is 128 minus that prefix, so
            // that the prefix and the filler add up to the 128 passed for the other lines. For
            // example, a six-character code plus a space leaves 121 for the filler.
            string value = ZipCodeGenerator.Generate() + " ";
            address.Line[0] = value + StringGenerator.Generate(128 - value.Length);
            address.CountryCode = countryCode;
            return address;
        }

        /// <summary>
        /// Create a Schema AddressMin with the countryCode variable
        /// </summary>
        /// <param name="countryCode"></param>
        /// <returns></returns>
        public static Address AddressMin(string countryCode)
        {
            // Same construction as AddressMax, with only two lines.
            Address address = new Address { Line = new String[2] };
            for (int i = 1; i < 2; i++)
                address.Line[i] = StringGenerator.Generate(128);
            string value = ZipCodeGenerator.Generate() + " ";
            address.Line[0] = value + StringGenerator.Generate(128 - value.Length);
            address.CountryCode = countryCode;
            return address;
        }

        /// <summary>
        /// Create a Schema NonConsumerIdentityNumberTaxId
        /// </summary>
        /// <param name="taxId"></param>
        /// <returns></returns>
        public static NonConsumerIdentityNumber NonConsumerIdentityNumberTaxId(string taxId)
        {
            // Stores the given text as a plain tax-identifier Item.
            NonConsumerIdentityNumber consumerIdentityNumber =
                new NonConsumerIdentityNumber
                {
                    Item = taxId
                };

            return consumerIdentityNumber;
        }

        public static NonConsumerIdentityNumber NonConsumerIdentityNumberOther(string nonConsumerIdentityNumber)
        {
            // Wraps the value in a CustomNumber whose Type is random text from the 64 argument.
            NonConsumerIdentityNumber identityNumber =
                new NonConsumerIdentityNumber
                {
                    Item = new CustomNumber
                    {
                        Type = StringGenerator.Generate(64),
                        Value = nonConsumerIdentityNumber
                    }
                };

            return identityNumber;
        }

        /// <summary>
        /// Stores the given text as the plain consumer identity Item.
        /// </summary>
        public static ConsumerIdentityNumber ConsumerIdentityNumberPesel(string pesel)
        {
            ConsumerIdentityNumber identityNumber =
                new ConsumerIdentityNumber
                {
                    Item = pesel
                };

            return identityNumber;
        }

        /// <summary>
        /// Consumer counterpart of NonConsumerIdentityNumberOther, with the same random
        /// CustomNumber type.
        /// </summary>
        public static ConsumerIdentityNumber ConsumerIdentityNumberOther(string consumerIdentityNumber)
        {
            ConsumerIdentityNumber identityNumber =
                new ConsumerIdentityNumber
                {
                    Item = new CustomNumber
                    {
                        Type = StringGenerator.Generate(64),
                        Value = consumerIdentityNumber
                    }
                };

            return identityNumber;
        }

        /// <summary>
        /// Create a Schema AddObligation
        /// </summary>
        /// <param name="obligationType"></param>
        /// <param name="noObjections"></param>
        /// <returns></returns>
        public static AddObligation AddObligationTitleTypeMax(ObligationTypeEnum obligationType, bool noObjections)
        {
            // Fills the obligation with a typed title node and assigns a UserId from
            // Generate(128).
            AddObligation obligation = new AddObligation();
            FillObligationTitleTypeMax(obligation, obligationType, noObjections);
            obligation.UserId = StringGenerator.Generate(128);
            return obligation;
        }

        /// <summary>
        /// Create a Schema AddObligation
        /// </summary>
        /// <param name="noObjections"></param>
        /// <returns></returns>
        public static AddObligation AddObligationTitleCustomTypeMax(bool noObjections)
        {
            // Same as AddObligationTitleTypeMax, except the type node is free text.
            AddObligation obligation = new AddObligation();
            FillObligationTitleCutomTypeMax(obligation, noObjections);
            obligation.UserId = StringGenerator.Generate(128);
            return obligation;
        }

        /// <summary>
        /// Fills the fields shared by both title variants. Title and ObligationTypeNode are left to
        /// the callers.
        /// </summary>
        public static void FillObligationMax(Obligation obligation, bool noObjections)
        {
            // Arrears and Debt are drawn separately as whole amounts from 100 to 999 PLN.
            obligation.Arrears = MoneyInPLN(Random.Next(100, 1000));
            // CallSent and PaymentDate are each 120 to 1199 days back at midnight, drawn
            // independently, so either can come first.
            obligation.CallSent = DateTimeProvider.Now.AddDays(Random.Next(120, 1200) * -1).Date;
            obligation.Debt = MoneyInPLN(Random.Next(100, 1000));
            obligation.Note = StringGenerator.Generate(1024);
            obligation.PaymentDate = DateTimeProvider.Now.AddDays(Random.Next(120, 1200) * -1).Date;
            obligation.Proceedings = StringGenerator.Generate(1024);
            obligation.NoObjections = noObjections;
            // When noObjections is true, Objections is left null; otherwise it gets text from the
            // 1024 argument.
            obligation.Objections = noObjections ? null : StringGenerator.Generate(1024);
        }

        /// <summary>
        /// Fill a Schema obligation
        /// </summary>
        /// <param name="obligation"></param>
        /// <param name="obligationType"></param>
        /// <param name="noObjections"></param>
        public static void FillObligationTitleTypeMax(Obligation obligation, ObligationTypeEnum obligationType, bool noObjections)
        {
            FillObligationMax(obligation, noObjections);
            obligation.Title = StringGenerator.Generate(128);
            obligation.ObligationTypeNode = obligationType;
        }

        /// <summary>
        /// Fill a Schema obligation
        /// </summary>
        /// <param name="obligation"></param>
        /// <param name="noObjections"></param>
        public static void FillObligationTitleCutomTypeMax(Obligation obligation, bool noObjections)
        {
            FillObligationMax(obligation, noObjections);
            obligation.Title = StringGenerator.Generate(128);
            // ObligationTypeNode accepts either an ObligationTypeEnum, as in
            // FillObligationTitleTypeMax, or free text, as here.
            obligation.ObligationTypeNode = StringGenerator.Generate(128);
        }

        /// <summary>
        /// Create a Schema SolnonixInput (with 256 characters for Filename _ 128 for generator) 
        /// </summary>
        /// <returns></returns>
        public static SolnonixInput InputMax()
        {
            // Unlike FillInput, this creates no temporary file and leaves Version unset. The time
            // stamp comes from DateTimeProvider.Now.
            SolnonixInput solnonixInput =
                new SolnonixInput
                {
                    FileName = StringGenerator.Generate(256),
                    Generator = StringGenerator.Generate(128),
                    TimeStamp = DateTimeProvider.Now,
                    TimeStampSpecified = true
                };

            return solnonixInput;
        }

        /// <summary>
        /// The one instance behind every `Random.Next` call in this class, apart from
        /// FillPaidObligationMax's paid-date draw. It is created when the class is first used, and
        /// all callers share its sequence of values.
        /// </summary>
        public static Random Random = new Random();
    }
}
