/*
 * Builds instances of the Solnonix 3.1 input and output schema types, filled with random or fixed
 * sample values. Most members take one of two forms. Create, Generate and Max methods return a new
 * object, while Fill and Get methods write into an object passed in; the Get methods usually
 * construct one first when given null. Larger builders compose the smaller ones:
 * CreateProcessSnapshot calls the snapshot-case builders, which call FillUpdateCase, the
 * obligation fillers and CreateNotifyDebtor, which in turn calls GetAddress. Random values come
 * from the shared Random field, Guid strings and the external string, NIP, PESEL, REGON and
 * zip-code generators. The Clone methods rebuild paid-obligation cases member by member.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Generators
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using CALRAZO.Protocols.Generators.Common;
    using Schema.Common;
    using Schema.Input;
    using Schema.Output;

    /// <summary>
    /// Holds no state apart from the Random field, so members can be called in any order. Fill
    /// methods expect their target to exist already; most Get methods accept null and allocate the
    /// target themselves.
    /// </summary>
    public static class Generator
    {
        /// <summary>
        /// Every random choice in this class draws from this one public instance, including counts,
        /// dates, amounts and flags. Assigning a seeded Random here makes those choices repeatable.
        /// Guid-based text, the external generators and the `new Random()` inside
        /// FillPaidObligationMax still vary between runs.
        /// </summary>
        public static Random Random = new Random();

        /// <summary>
        /// Wraps any payload in an order with a fresh Id. The "N" format gives 32 hex digits with
        /// no hyphens. Neither the order type nor the item is checked, so a null item is stored as
        /// is.
        /// </summary>
        public static InformationManagementOrder CreateInformatioManagementInputOrder(InformationManagementOrderType orderType, object item)
        {
            var informationManagementOrder = new InformationManagementOrder
            {
                Id = Guid.NewGuid().ToString("N"),
                InformationManagementOrderType = orderType,
                Item = item,
            };
            return informationManagementOrder;
        }

        public static SuspendInformation CreateSuspendInformation(
            IdTypeEnum idType,
            InformationTypeEnum informationType)
        {
            // EntityManagementWithVerification is given this instance rather than null, so it
            // fills the SuspendInformation itself and its return value can be ignored.
            var suspendInformation = new SuspendInformation();
            // Sets Id, IdType and InformationType, and sets VerifyResult true with a 499-in-1000
            // chance.
            EntityManagementWithVerification(suspendInformation, idType, informationType);

            suspendInformation.Comment = Guid.NewGuid().ToString("N");
            // Random.Next excludes its upper bound, so the year runs from 2000 to last year, the
            // month from 1 to 11 and the day from 1 to 27. Capping the day below 29 means every
            // month accepts it, so the constructor cannot throw. If the current year were 2000,
            // Next(2000, 2000) would return 2000.
            var dateTime = new DateTime(Random.Next(2000, DateTime.Now.Year), Random.Next(1, 12), Random.Next(1, 28));
            suspendInformation.DateFrom = dateTime;
            // Next(0, 1000) yields 0 to 999, and only 501 to 999 pass, so the flag is true 499
            // times in 1000. The same test sets every random boolean in this class.
            suspendInformation.DateFromSpecified = Random.Next(0, 1000) > 500;
            // DateTo is always 1 to 9 months after DateFrom, whether or not DateFromSpecified is
            // set.
            suspendInformation.DateTo = dateTime.AddMonths(Random.Next(1, 10));
            return suspendInformation;
        }

        /// <summary>
        /// Creates the notification part first and then stamps the entity fields. The default
        /// address type is Registered when the caller passes none.
        /// </summary>
        public static NotifyDebtorOrder CreateNotifyDebtorOrder(
            IdTypeEnum idType,
            InformationTypeEnum informationType,
            AddressTypeEnum addressType = AddressTypeEnum.Registered)
        {
            var order = new NotifyDebtorOrder
            {
               Notify = CreateNotifyDebtor(addressType),
            };

            // NotifyDebtorOrder is passed where an EntityManagement is expected, so it receives a
            // new Guid Id plus the given IdType and InformationType.
            FillEntityManagement(order, idType, informationType);
            return order;
        }

        /// <summary>
        /// Reuses the passed object when there is one, so callers can chain onto an existing
        /// UpdateInformation. VerifyResult is re-drawn on every call and Item is overwritten even
        /// when null.
        /// </summary>
        public static UpdateInformation UpdateInformation(UpdateInformation updateInformation, object item)
        {   
            if (updateInformation == null)
            {
                updateInformation = new UpdateInformation();
            }

            updateInformation.VerifyResult = Random.Next(0, 1000) > 500;
            updateInformation.Item = item;
            return updateInformation;
        }

        /// <summary>
        /// Null-tolerant: it allocates a plain EntityManagementWithVerification when none is given.
        /// Callers passing a subclass, such as CreateSuspendInformation, keep their own type.
        /// </summary>
        public static EntityManagementWithVerification EntityManagementWithVerification(
            EntityManagementWithVerification entity, IdTypeEnum idType, InformationTypeEnum informationType)
        {
            if (entity == null)
            {
                entity = new EntityManagementWithVerification();
            }

            // The entity fields come first. VerifyResult is then drawn last, so each call gets a
            // new Id and a new coin flip.
            FillEntityManagement(entity, idType, informationType);
            entity.VerifyResult = Random.Next(0, 1000) > 500;
            return entity;
        }

        /// <summary>
        /// Throws NullReferenceException on a null entity, since there is no guard. The Id is
        /// always a new 32-hex-digit Guid string, so two calls never give the same Id.
        /// </summary>
        public static void FillEntityManagement(
            EntityManagement entity, IdTypeEnum idType, InformationTypeEnum informationType)
        {
            entity.Id = Guid.NewGuid().ToString("N");
            entity.IdType = idType;
            entity.InformationType = informationType;
        }

        /// <summary>
        /// Two overloads differ only in the payload type and put it in the same Item slot. Overload
        /// resolution at compile time picks which one, and a null literal would be ambiguous
        /// without a cast.
        /// </summary>
        public static GetInformations CreateGetInformations(GetCases cases)
        {
            return new GetInformations
            {
                Item = cases,
            };
        }

        public static GetInformations CreateGetInformations(GetPaidObligationCases cases)
        {
            return new GetInformations
            {
                Item = cases,
            };
        }

        /// <summary>
        /// Builds the removal request in one step instead of going through FillEntityManagement.
        /// VerifyResult uses the same 499-in-1000 draw.
        /// </summary>
        public static RemoveInformation GenerateRemoveInformation(
            IdTypeEnum idType, InformationTypeEnum informationType, RemoveReasonEnum removeReason)
        {
            return new RemoveInformation
            {
                Id = Guid.NewGuid().ToString("N"),
                IdType = idType,
                InformationType = informationType,
                RemoveReason = removeReason,
                VerifyResult = Random.Next(0, 1000) > 500,
            };
        }

        /// <summary>
        /// Produces exactly nine cases: each of the three debtor kinds (legal person, entrepreneur,
        /// consumer) is paired with each of the three obligation kinds (plain, alimony, executive).
        /// </summary>
        public static ProcessSnapshot CreateProcessSnapshot()
        {
            var snapshot = new ProcessSnapshot();
            // Each case receives 2 to 9 obligations, since the upper bound 10 is excluded. Every
            // case also gets its own freshly generated debtor, so no debtor object is shared
            // between cases.
            var items = new List<ProcessSnapshotCase>
            {
                CreateProcessSnapshotCaseUpdateObligations(
                    Random.Next(2, 10), GetLegalPerson(null), IdTypeEnum.SystemId),
                CreateProcessSnapshotCaseUpdateAlimonyObligations(
                    Random.Next(2, 10), GetLegalPerson(null), IdTypeEnum.SystemId),
                CreateProcessSnapshotCaseUpdateExecutiveObligations(
                    Random.Next(2, 10), GetLegalPerson(null), IdTypeEnum.SystemId, AddressTypeEnum.Registered),

                CreateProcessSnapshotCaseUpdateObligations(
                    Random.Next(2, 10), GetEntrepreneur(null), IdTypeEnum.UserId),
                CreateProcessSnapshotCaseUpdateAlimonyObligations(
                    Random.Next(2, 10), GetEntrepreneur(null), IdTypeEnum.UserId),
                CreateProcessSnapshotCaseUpdateExecutiveObligations(
                    Random.Next(2, 10), GetEntrepreneur(null), IdTypeEnum.UserId, AddressTypeEnum.Registered),

                CreateProcessSnapshotCaseUpdateObligations(
                    Random.Next(2, 10), GetConsumer(null), IdTypeEnum.UserId,AddressTypeEnum.Registered),
                CreateProcessSnapshotCaseUpdateAlimonyObligations(
                    Random.Next(2, 10), GetConsumer(null), IdTypeEnum.UserId, AddressTypeEnum.Registered),
                CreateProcessSnapshotCaseUpdateExecutiveObligations(
                    Random.Next(2, 10), GetConsumer(null), IdTypeEnum.UserId),
            };

            // The schema exposes Items as an array, so the list is copied once all nine cases are
            // built.
            snapshot.Items = items.ToArray();

            return snapshot;
        }

        /// <summary>
        /// Each of the three CreateProcessSnapshotCase... methods fills the same case fields: note,
        /// provider flag and debtor via FillUpdateCase, then a new Id and the given IdType. They
        /// differ only in the obligation type and the wrapper placed in Items.
        /// </summary>
        public static ProcessSnapshotCase CreateProcessSnapshotCaseUpdateObligations(
            int obligationCount, object debtor, IdTypeEnum idType, AddressTypeEnum addressType = AddressTypeEnum.Registered)
        {
            var snapshotCase = new ProcessSnapshotCase();
            // Runs before Id is assigned, but FillUpdateCase writes only Note, ShowProvider and
            // Debtor, so the order of these steps does not matter.
            FillUpdateCase(snapshotCase, debtor);
            snapshotCase.Id = Guid.NewGuid().ToString("N");
            snapshotCase.IdType = idType;

            var obligations = new List<UpdateObligation>();

            // A zero or negative count skips the loop and leaves an empty obligation array inside
            // the wrapper rather than no wrapper.
            for (int i = 0; i < obligationCount; i++)
            {
                var obligation = new UpdateObligation();
                // GetObligation writes the fixed plain-obligation values into this
                // UpdateObligation. Id and IdType are set afterwards because GetObligation does
                // not touch them.
                GetObligation(obligation);
                obligation.Id = Guid.NewGuid().ToString("N");
                obligation.IdType = idType;
                obligations.Add(obligation);
            }

            // Items holds exactly one wrapper, which carries all the obligations. The notification
            // is built last with the requested address type.
            snapshotCase.Items = new[] {new UpdateCaseObligations {Obligation = obligations.ToArray()}};
            snapshotCase.Notify = CreateNotifyDebtor(addressType);
            return snapshotCase;
        }

        public static ProcessSnapshotCase CreateProcessSnapshotCaseUpdateAlimonyObligations(
            int obligationCount, object debtor, IdTypeEnum idType, AddressTypeEnum addressType = AddressTypeEnum.Registered)
        {
            var snapshotCase = new ProcessSnapshotCase();
            FillUpdateCase(snapshotCase, debtor);
            snapshotCase.Id = Guid.NewGuid().ToString("N");
            snapshotCase.IdType = idType;

            var obligations = new List<UpdateAlimonyObligation>();

            for (int i = 0; i < obligationCount; i++)
            {
                var obligation = new UpdateAlimonyObligation();
                // FillAlimonyObligation throws on null, but the object was constructed just above.
                FillAlimonyObligation(obligation);
                obligation.Id = Guid.NewGuid().ToString("N");
                obligation.IdType = idType;
                obligations.Add(obligation);
            }

            // The wrapper type tells the schema which obligation kind the case carries.
            snapshotCase.Items = new[] {new UpdateCaseAlimonyObligations {AlimonyObligation = obligations.ToArray()}};
            snapshotCase.Notify = CreateNotifyDebtor(addressType);
            return snapshotCase;
        }

        public static ProcessSnapshotCase CreateProcessSnapshotCaseUpdateExecutiveObligations(
            int obligationCount, object debtor, IdTypeEnum idType, AddressTypeEnum addressType = AddressTypeEnum.Registered)
        {   
            var snapshotCase = new ProcessSnapshotCase();
            FillUpdateCase(snapshotCase, debtor);
            snapshotCase.Id = Guid.NewGuid().ToString("N");
            snapshotCase.IdType = idType;
            
            var obligations = new List<UpdateExecutiveObligation>();

            for (int i = 0; i < obligationCount; i++)
            {
                var obligation = new UpdateExecutiveObligation();
                // The executive filler sets Date, DecidingAuthority, Signature and
                // ExecutiveTypeNode in addition to the common amounts and dates.
                FillExecutiveObligation(obligation);
                obligation.Id = Guid.NewGuid().ToString("N");
                obligation.IdType = idType;
                obligations.Add(obligation);
            }

            // Same one-wrapper layout as the other snapshot cases, using the executive wrapper.
            snapshotCase.Items = new[] {new UpdateCaseExecutiveObligations {ExecutiveObligation = obligations.ToArray()}};
            snapshotCase.Notify = CreateNotifyDebtor(addressType);
            return snapshotCase;
        }

        /// <summary>
        /// The struct constraint does not limit T to enums. For a non-enum struct, Enum.GetValues
        /// throws ArgumentException. Each declared value, including aliases, has equal weight.
        /// </summary>
        public static T GetRandomEnumValue<T>() where T : struct
        {
            var values = (T[])Enum.GetValues(typeof(T));
            // Next(values.Length) returns an index from 0 to Length minus 1, so it stays in range.
            // An enum with no members would make Length 0, and indexing would then throw.
            return values[Random.Next(values.Length)];
        }

        /// <summary>
        /// With max set, Count is the literal "max". Otherwise it is a number from 1 to 999.
        /// StartIndex is always 1 to 999 and does not depend on the flag.
        /// </summary>
        public static Pager CreatePager(bool max)
        {
            return new Pager
            {
                StartIndex = Random.Next(1, 1000).ToString(),
                Count = max ? "max" : Random.Next(1, 1000).ToString(CultureInfo.InvariantCulture),
            };
        }

        /// <summary>
        /// Passes count through unchanged, so callers can supply "max", an empty string or invalid
        /// text to exercise pager validation.
        /// </summary>
        public static Pager CreatePager(int startIndex, string count)
        {
            return new Pager
            {
                StartIndex = startIndex.ToString(),
                Count = count,
            };
        }

        /// <summary>
        /// ItemElementName must match the runtime type of Item: DebtorIdentityNumber and LoginName
        /// get a Guid string, Arrears gets a MoneyFilter, and DeliveryDate gets a DateFilter. Any
        /// other enum value yields a filter with a null Item.
        /// </summary>
        public static CaseFilter CreateCaseFilter(CaseFilterItemTypeEnum caseFilterItemType)
        {
            object item;
            switch (caseFilterItemType)
            {
                case CaseFilterItemTypeEnum.DebtorIdentityNumber:
                    item = Guid.NewGuid().ToString("N");
                    break;
                case CaseFilterItemTypeEnum.Arrears:
                    // Each bound is an integer from 100 to 999 divided by 10 as a decimal, giving
                    // 10.0 to 99.9. The two bounds are drawn independently, so either one can be
                    // the larger.
                    item = new MoneyFilter
                    {
                        AmountFrom = (decimal) Random.Next(100, 1000) / 10,
                        AmountFromSpecified = true,
                        AmountTo = (decimal) Random.Next(100, 1000) / 10,
                        AmountToSpecified = true,
                        Currency = EnumGenerator.GenerateRandomValue<CALRAZO.Protocols.Common.CurrencyEnum>(
                            new CALRAZO.Protocols.Common.CurrencyEnum[1]).ToString(),
                        CurrencySpecified = true,
                    };
                    break;
                case CaseFilterItemTypeEnum.DeliveryDate:
                    // From lies 101 to 999 days before now and To lies 0 to 99 days before now, so
                    // From is always the earlier date. Both include the current time of day.
                    item = new DateFilter
                    {
                        From = DateTime.Now.AddDays(Random.Next(101, 1000) * -1),
                        FromSpecified = true,
                        To = DateTime.Now.AddDays(Random.Next(0, 100) * -1),
                        ToSpecified = true,
                    };
                    break;
                case CaseFilterItemTypeEnum.LoginName:
                    item = Guid.NewGuid().ToString("N");
                    break;
                default:
                    item = null;
                    break;
            }

            return new CaseFilter
            {
                Item = item,
                ItemElementName = caseFilterItemType,
            };
        }

        /// <summary>
        /// Plain composition; null filter or pager values are stored unchanged.
        /// </summary>
        public static GetCases CreateGetCases(CaseFilter caseFilter, Pager pager)
        {
            return new GetCases
            {
                Filter = caseFilter,
                Pager = pager,
            };
        }

        public static EntityManagement CreateEntityManagement(IdTypeEnum idType, InformationTypeEnum informationType)
        {
            return new EntityManagement
            {
                Id = Guid.NewGuid().ToString("N"),
                IdType = idType,
                InformationType = informationType,
            };
        }

        /// <summary>
        /// Unlike the other entity builders, VerifyResult is always true here, and LoginName is a
        /// second independent Guid string.
        /// </summary>
        public static ChangeOwner CreateChengeOwner(IdTypeEnum idType, InformationTypeEnum informationType)
        {
            return new ChangeOwner
            {
                Id = Guid.NewGuid().ToString("N"),
                IdType = idType,
                InformationType = informationType,
                VerifyResult = true,
                LoginName = Guid.NewGuid().ToString("N"),
            };
        }

        /// <summary>
        /// The three CreateAdd... methods each fill the obligation body first and then set UserId
        /// to a fresh Guid string; the CreateObligation-style methods below skip the UserId step.
        /// </summary>
        public static AddObligation CreateAddObligation()
        {
            var addObligation = new AddObligation();
            // AddObligation is passed where an Obligation is expected; FillAddObligation only
            // forwards to GetObligation after a null check.
            FillAddObligation(addObligation);
            addObligation.UserId = Guid.NewGuid().ToString("N");
            return addObligation;
        }

        public static AddAlimonyObligation CreateAddAlimonyObligation()
        {
            var addAlimonyObligation = new AddAlimonyObligation();
            FillAlimonyObligation(addAlimonyObligation);
            addAlimonyObligation.UserId = Guid.NewGuid().ToString("N");
            return addAlimonyObligation;
        }

        public static AddExecutiveObligation CreateAddExecutiveObligation()
        {
            var addExecutiveObligation = new AddExecutiveObligation();
            FillExecutiveObligation(addExecutiveObligation);
            addExecutiveObligation.UserId = Guid.NewGuid().ToString("N");
            return addExecutiveObligation;
        }

        /// <summary>
        /// Returns the bare base obligation with the fixed sample values and no identifier fields.
        /// </summary>
        public static Obligation CreateObligation()
        {
            var obligation = new Obligation();
            FillAddObligation(obligation);
            return obligation;
        }

        public static AlimonyObligation CreateAlimonyObligation()
        {
            var alimonyObligation = new AlimonyObligation();
            FillAlimonyObligation(alimonyObligation);
            return alimonyObligation;
        }

        public static ExecutiveObligation CreateExecutiveObligation()
        {
            var executiveObligation = new ExecutiveObligation();
            FillExecutiveObligation(executiveObligation);
            return executiveObligation;
        }

        /// <summary>
        /// The three CreateUpdateCase... builders differ from the snapshot versions in taking the
        /// debtor first and the count second. They also leave the case Id, IdType and Notify unset,
        /// because CreateUpdateCase only fills note, provider flag and debtor.
        /// </summary>
        public static UpdateCase CreateUpdateCaseUpdatelimonyObligations(
            object debtor, int obligationCount, IdTypeEnum idType)
        {
            var updateCase = CreateUpdateCase(debtor);
            
            var obligations = new List<UpdateAlimonyObligation>();

            // Each alimony obligation gets its own Guid Id while every obligation shares the
            // caller's IdType.
            for (int i = 0; i < obligationCount; i++)
            {
                var obligation = new UpdateAlimonyObligation();
                FillAlimonyObligation(obligation);
                obligation.Id = Guid.NewGuid().ToString("N");
                obligation.IdType = idType;
                obligations.Add(obligation);
            }

            // Items is a typed array with exactly one alimony wrapper, even when the count is
            // zero.
            updateCase.Items = new[]{
                new UpdateCaseAlimonyObligations{ AlimonyObligation = obligations.ToArray()}};

            return updateCase;
        }

        public static UpdateCase CreateUpdateCaseUpdateObligations(
            object debtor, int obligationCount, IdTypeEnum idType)
        {
            var updateCase = CreateUpdateCase(debtor);

            var obligations = new List<UpdateObligation>();

            for (int i = 0; i < obligationCount; i++)
            {
                var obligation = new UpdateObligation();
                // Uses GetObligation directly; the returned reference is the same object, so the
                // result is ignored.
                GetObligation(obligation);
                obligation.Id = Guid.NewGuid().ToString("N");
                obligation.IdType = idType;
                obligations.Add(obligation);
            }

            updateCase.Items = new[] {
                    new UpdateCaseObligations { Obligation = obligations.ToArray()}};

            return updateCase;
        }

        public static UpdateCase CreateUpdateCaseUpdateExecutiveObligations(
            object debtor, int obligationCount, IdTypeEnum idType)
        {
            var updateCase = CreateUpdateCase(debtor);

            var obligations = new List<UpdateExecutiveObligation>();

            // A negative count behaves like zero here, because the loop simply never runs.
            for (int i = 0; i < obligationCount; i++)
            {
                var obligation = new UpdateExecutiveObligation();
                FillExecutiveObligation(obligation);
                obligation.Id = Guid.NewGuid().ToString("N");
                obligation.IdType = idType;
                obligations.Add(obligation);
            }

            updateCase.Items = new[] {
                    new UpdateCaseExecutiveObligations { ExecutiveObligation = obligations.ToArray()}};

            return updateCase;
        }

        /// <summary>
        /// The three CreateAddCase... builders start from CreateAddCase, which sets the note,
        /// provider flag, debtor and notification. They then add one wrapper holding obligations
        /// that carry a UserId but no Id.
        /// </summary>
        public static AddCase CreateAddCaseAddAlimonyObligations(
            object debtor, 
            int obligationCount, 
            AddressTypeEnum notificationAddressType = AddressTypeEnum.Registered)
        {
            // The notification address type defaults to Registered and only affects the Notify
            // part.
            var addCase = CreateAddCase(debtor, notificationAddressType);

            var obligations = new List<AddAlimonyObligation>();

            for (int i = 0; i < obligationCount; i++)
            {
                var obligation = new AddAlimonyObligation();
                FillAlimonyObligation(obligation);
                // Add obligations are identified by UserId; each gets its own Guid string.
                obligation.UserId = Guid.NewGuid().ToString("N");
                obligations.Add(obligation);
            }

            // Items is declared as object[] here, unlike the typed arrays in the update builders.
            addCase.Items = new object[] {
                    new AddCaseAlimonyObligations { AlimonyObligation = obligations.ToArray() }};

            return addCase;
        }

        public static AddCase CreateAddCaseAddObligations(
            object debtor, 
            int obligationCount, 
            AddressTypeEnum notificationAddressType = AddressTypeEnum.Registered)
        {
            var addCase = CreateAddCase(debtor, notificationAddressType);

            var obligations = new List<AddObligation>();

            for (int i = 0; i < obligationCount; i++)
            {
                var obligation = new AddObligation();
                // GetObligation gives the plain obligation a random Objections string of 20 to 255
                // characters; the other fields are fixed values.
                GetObligation(obligation);
                obligation.UserId = Guid.NewGuid().ToString("N");
                obligations.Add(obligation);
            }

            addCase.Items = new object[] {
                    new AddCaseObligations { Obligation = obligations.ToArray() }};

            return addCase;
        }

        public static AddCase CreateAddCaseAddExecutiveObligations(
            object debtor, 
            int obligationCount, 
            AddressTypeEnum notificationAddressType = AddressTypeEnum.Registered)
        {
            var addCase = CreateAddCase(debtor, notificationAddressType);

            var obligations = new List<AddExecutiveObligation>();

            for (int i = 0; i < obligationCount; i++)
            {
                var obligation = new AddExecutiveObligation();
                FillExecutiveObligation(obligation);
                obligation.UserId = Guid.NewGuid().ToString("N");
                obligations.Add(obligation);
            }

            addCase.Items = new object[] {
                    new AddCaseExecutiveObligations { ExecutiveObligation = obligations.ToArray() }};

            return addCase;
        }

        /// <summary>
        /// Thin wrapper that allocates the case and delegates to FillUpdateCase.
        /// </summary>
        public static UpdateCase CreateUpdateCase(object debtor)
        {
            var updateCase = new UpdateCase();
            FillUpdateCase(updateCase, debtor);
            return updateCase;
        }

        /// <summary>
        /// Used both by CreateUpdateCase and by the snapshot builders, whose ProcessSnapshotCase is
        /// passed in as an UpdateCase. The debtor object is wrapped as is, so it should be a
        /// LegalPerson, Consumer or Entrepreneur for the Item to be meaningful.
        /// </summary>
        public static void FillUpdateCase(UpdateCase updateCase, object debtor)
        {
            updateCase.Note = Guid.NewGuid().ToString("N");
            updateCase.ShowProvider = true;
            // The Specified flag must be set alongside ShowProvider, or the value it guards is not
            // marked as present.
            updateCase.ShowProviderSpecified = true;

            // The Debtor wrapper is always new, but the debtor object inside it is the caller's
            // reference, not a copy.
            updateCase.Debtor = new Debtor
            {
                Item = debtor
            };
        }

        /// <summary>
        /// GetAddress fills the four address lines in place. Type is assigned afterwards;
        /// GetAddress never writes Type, so the order does not change the result.
        /// </summary>
        public static NotifyDebtor CreateNotifyDebtor(AddressTypeEnum addressType)
        {
            var notificationAddress = new NotificationAddress();
            GetAddress(notificationAddress);
            notificationAddress.Type = addressType;

            // Language, email and phone are fixed literals, while FullName and Role are
            // independent Guid strings, so two notifications differ only in those two fields and
            // the fourth address line.
            return new NotifyDebtor
            {
                NotificationLanguage = "PL",
                Address = notificationAddress,
                ContactDetails = new ContactDetails
                {
                    Email = "email@domena.com.pl",
                    FullName = Guid.NewGuid().ToString("N"),
                    PhoneNumber = "225234234234",
                    Role = Guid.NewGuid().ToString("N"),
                },
            };
        }


        /// <summary>
        /// Does not set ShowProviderSpecified, unlike FillUpdateCase.
        /// </summary>
        public static AddCase CreateAddCase(object debtor, AddressTypeEnum notificationAddressType = AddressTypeEnum.Registered)
        {
            return new AddCase
            {
                Note = Guid.NewGuid().ToString("N"),
                ShowProvider = true,

                Debtor = new Debtor
                {
                    Item = debtor
                },

                Notify = CreateNotifyDebtor(notificationAddressType),
            };
        }

        /// <summary>
        /// The case Id is a new Guid string and the item is stored unchecked.
        /// FillAddObligationInformation sets the same Case on an existing object.
        /// </summary>
        public static AddObligationInformation CreateAddObligationInformation(IdTypeEnum idType, object item)
        {
            return new AddObligationInformation
            {
                Case = new AddObligationInformationCase
                {
                    Id = Guid.NewGuid().ToString("N"),
                    IdType = idType
                },
                Item = item
            };
        }

        /// <summary>
        /// The suspension window is fixed relative to today: it starts one month ahead and ends two
        /// months ahead. For a call on 15 March, From is 15 April and To is 15 May, both at
        /// midnight.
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
                Item = item,
            };
        }

        /// <summary>
        /// Replaces any existing Case with a fresh one. Item and the other fields are left as they
        /// were.
        /// </summary>
        public static void FillAddObligationInformation(AddObligationInformation addObligationInformation, IdTypeEnum idType)
        {
            addObligationInformation.Case = new AddObligationInformationCase
            {
                Id = Guid.NewGuid().ToString("N"),
                IdType = idType
            };
        }

        /// <summary>
        /// Throws for null before touching anything. Path.GetTempFileName creates an empty file on
        /// disk and returns its path, so each call leaves a new temporary file behind.
        /// </summary>
        public static void FillInput(SolnonixInput solnonixInput)
        {
            if (solnonixInput == null)
            {
                throw new ArgumentNullException(nameof(solnonixInput));
            }

            solnonixInput.FileName = Path.GetTempFileName();
            // The generator name records the full type name of this class.
            solnonixInput.Generator = typeof(Generator).FullName;
            solnonixInput.TimeStamp = DateTime.Now;
            solnonixInput.TimeStampSpecified = true;
            // Version is the fixed literal "3.1", matching the schema namespace.
            solnonixInput.Version = "3.1";
        }

        /// <summary>
        /// Mirrors FillInput for output files, also creating one temporary file per call.
        /// </summary>
        public static void FillOutput(SolnonixOutput solnonixOutput)
        {
            if (solnonixOutput == null)
            {
                throw new ArgumentNullException(nameof(solnonixOutput));
            }

            solnonixOutput.FileName = Path.GetTempFileName();
            solnonixOutput.Generator = typeof(Generator).FullName;
            solnonixOutput.Version = "3.1";
            solnonixOutput.Processed = DateTime.Now;
            // Started is an hour before now, and Processed is taken from a separate DateTime.Now
            // call just before, so Processed is about one hour later than Started.
            solnonixOutput.Started = DateTime.Now.AddHours(-1);
            // Always attaches an empty Error object as FatalError rather than leaving it null.
            solnonixOutput.FatalError = new Schema.Output.Error();
        }

        /// <summary>
        /// Accepts null and returns the filled object, so it can be used as a constructor or as a
        /// filler. Apart from the random Objections text, every field gets a fixed value: PLN 550
        /// for both arrears and debt, and dates in 2010.
        /// </summary>
        public static Obligation GetObligation(Obligation obligation)
        {
            if (obligation == null)
            {
                obligation = new Obligation();
            }

            obligation.Arrears = new Money { Currency = "PLN", Amount = 550 };
            // GenerateString draws a length from 20 to 255, since its upper bound is exclusive.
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
        /// The five GetPaidObligation overloads share the same base values. The due date is six
        /// months before today and the paid date five months before today, so payment comes one
        /// month after the due date, with PLN 1000 paid of PLN 2000 total. The overloads differ
        /// only in how the reason Item or currency is chosen.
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
        /// Starts from a complete obligation and then blanks the single field named by fieldEnum.
        /// The dates are set to DateTime.MinValue, while money and reason are set to null.
        /// FieldEnum values not listed leave the obligation complete.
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
        /// The reason is stored as the enum value itself rather than as text, so Item holds either
        /// a string or a PaidObligationAddReasonEnum depending on the overload.
        /// </summary>
        public static PaidObligation GetPaidObligation(
            PaidObligation obligation, PaidObligationAddReasonEnum reasonEnum)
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
        /// Any string, including null or empty, is stored as the reason without checks.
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
        /// Both money fields use the enum name as the currency code. The amounts stay at 1000 and
        /// 2000.
        /// </summary>
        public static PaidObligation GetPaidObligation(PaidObligation obligation, CALRAZO.Protocols.Common.CurrencyEnum currency)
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
        /// The guard gives an ArgumentNullException, whereas calling GetObligation with null would
        /// quietly create an object the caller never sees.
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
        /// Fills every executive field with fixed values, so repeated calls produce identical
        /// executive obligations. Unlike GetObligation, Objections is fixed text here.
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
            obligation.ExecutiveTypeNode = ExecutiveObligationTypeEnum.OrderToPay;
            obligation.Note = "TestyNote_";
        }

        /// <summary>
        /// Same fixed amounts and dates as the plain obligation, but there is no obligation type
        /// node.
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
            alimonyObligation.Title = "TestTitle_";
            alimonyObligation.CallSent = new DateTime(2010, 2, 20);
            alimonyObligation.Debt = new Money { Currency = "PLN", Amount = 550 };
            alimonyObligation.Note = "TestNote_";
        }

        /// <summary>
        /// Replaces the debtor's content according to debtorType, reusing the existing Debtor
        /// wrapper when there is one. It then sets exactly one obligation wrapper. These
        /// AddObligation entries get no UserId, unlike CreateAddCaseAddObligations. A negative
        /// count makes the array allocation throw OverflowException.
        /// </summary>
        public static void FillAddCaseObligations(AddCase addCase, CALRAZO.Protocols.Common.DebtorType debtorType, int obligationsCount)
        {
            if (addCase == null)
            {
                throw new ArgumentNullException("addCase");
            }

            // GetDebtor throws ArgumentOutOfRangeException for a debtor type other than the three
            // handled.
            addCase.Debtor = GetDebtor(addCase.Debtor, debtorType);
            addCase.Note = "CaseNote_";
            addCase.ShowProvider = true;

            AddCaseObligations obligations = new AddCaseObligations
            {
                Obligation = new AddObligation[obligationsCount]
            };

            // The array is allocated with obligationsCount empty slots, and this loop fills every
            // slot, so no null entries remain.
            for (int i = 0; i < obligationsCount; i++)
            {
                obligations.Obligation[i] = new AddObligation();
                GetObligation(obligations.Obligation[i]);
            }

            addCase.Items = new object[] { obligations };
        }

        /// <summary>
        /// The paid-obligation counterpart of FillAddCaseObligations. It uses the reduced
        /// PaidObligation debtor types, sets ShowProvider to All and sets the obligation array
        /// directly rather than through Items.
        /// </summary>
        public static void FillAddPaidObligationCase(
            AddPaidObligationCase addCase, CALRAZO.Protocols.Common.DebtorType debtorType, int obligationsCount)
        {
            if (addCase == null)
            {
                throw new ArgumentNullException("addCase");
            }

            addCase.Debtor = GetPaidObligationDebtor(addCase.Debtor, debtorType);
            addCase.ShowProvider = ShowProviderEnum.All;

            var obligations = new AddPaidObligation[obligationsCount];

            for (int i = 0; i < obligationsCount; i++)
            {
                obligations[i] = new AddPaidObligation();
                // Uses the reason-text overload, so every obligation gets the same fixed reason
                // string and amounts.
                GetPaidObligation(obligations[i]);
            }

            addCase.Obligations = obligations;
        }

        /// <summary>
        /// Reuses the wrapper when given one and always replaces its Item with a freshly generated
        /// debtor of the requested kind.
        /// </summary>
        public static Debtor GetDebtor(Debtor debtor, CALRAZO.Protocols.Common.DebtorType debtorType)
        {
            if (debtor == null)
            {
                debtor = new Debtor();
            }

            switch (debtorType)
            {
                case CALRAZO.Protocols.Common.DebtorType.LegalPerson:
                    debtor.Item = GetLegalPerson(null);
                    break;
                case CALRAZO.Protocols.Common.DebtorType.Consumer:
                    debtor.Item = GetConsumer(null);
                    break;
                case CALRAZO.Protocols.Common.DebtorType.Entrepreneur:
                    debtor.Item = GetEntrepreneur(null);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("debtorType");
            }

            return debtor;
        }

        /// <summary>
        /// Same dispatch as GetDebtor but builds the PaidObligation debtor variants. The other two
        /// overloads either blank one field (FieldEnum) or force the identity number (nipOrPesel).
        /// </summary>
        public static PaidObligationDebtor GetPaidObligationDebtor(
            PaidObligationDebtor debtor, CALRAZO.Protocols.Common.DebtorType debtorType)
        {
            if (debtor == null)
            {
                debtor = new PaidObligationDebtor();
            }

            switch (debtorType)
            {
                case CALRAZO.Protocols.Common.DebtorType.LegalPerson:
                    debtor.Item = GetPaidObligationLegalPerson(null);
                    break;
                case CALRAZO.Protocols.Common.DebtorType.Consumer:
                    debtor.Item = GetPaidObligationConsumer(null);
                    break;
                case CALRAZO.Protocols.Common.DebtorType.Entrepreneur:
                    debtor.Item = GetPaidObligationEntrepreneur(null);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("debtorType");
            }

            return debtor;
        }

        public static PaidObligationDebtor GetPaidObligationDebtor(PaidObligationDebtor debtor,
            CALRAZO.Protocols.Common.DebtorType debtorType,
            FieldEnum fieldEnum)
        {
            if (debtor == null)
            {
                debtor = new PaidObligationDebtor();
            }

            switch (debtorType)
            {
                case CALRAZO.Protocols.Common.DebtorType.LegalPerson:
                    debtor.Item = GetPaidObligationLegalPerson(null, fieldEnum);
                    break;
                case CALRAZO.Protocols.Common.DebtorType.Consumer:
                    debtor.Item = GetPaidObligationConsumer(null, fieldEnum);
                    break;
                case CALRAZO.Protocols.Common.DebtorType.Entrepreneur:
                    debtor.Item = GetPaidObligationEntrepreneur(null, fieldEnum);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("debtorType");
            }

            return debtor;
        }

        /// <summary>
        /// nipOrPesel is used as NIP for legal persons and entrepreneurs and as PESEL for
        /// consumers. No format check is made.
        /// </summary>
        public static PaidObligationDebtor GetPaidObligationDebtor(PaidObligationDebtor debtor,
            CALRAZO.Protocols.Common.DebtorType debtorType,
            string nipOrPesel)
        {
            if (debtor == null)
            {
                debtor = new PaidObligationDebtor();
            }

            switch (debtorType)
            {
                case CALRAZO.Protocols.Common.DebtorType.LegalPerson:
                    debtor.Item = GetPaidObligationLegalPerson(null, nipOrPesel);
                    break;
                case CALRAZO.Protocols.Common.DebtorType.Consumer:
                    debtor.Item = GetPaidObligationConsumer(null, nipOrPesel);
                    break;
                case CALRAZO.Protocols.Common.DebtorType.Entrepreneur:
                    debtor.Item = GetPaidObligationEntrepreneur(null, nipOrPesel);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("debtorType");
            }

            return debtor;
        }

        /// <summary>
        /// Fills every legal-person field. NIP and REGON come from the external generators, and the
        /// remaining fields are fixed literals. The seat address is a new address object on each
        /// call.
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
        /// The paid-obligation legal person carries only identity number, name and seat address.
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

        public static PaidObligationLegalPerson GetPaidObligationLegalPerson(
            PaidObligationLegalPerson legalPerson, string nip)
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
        /// Builds a valid person and then clears one field. For DebtorIdentityNumber the wrapper is
        /// kept but its Item is null, so what is tested is a missing value rather than a missing
        /// element.
        /// </summary>
        public static PaidObligationLegalPerson GetPaidObligationLegalPerson(
            PaidObligationLegalPerson legalPerson, FieldEnum fieldEnum)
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
        /// Address and mailing address are generated separately, so they are two distinct objects
        /// even though their first three lines are identical.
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
        /// ObligatoryData clears SecondName. The other listed cases clear the field their name
        /// gives, and any other value leaves the consumer complete.
        /// </summary>
        public static PaidObligationConsumer GetPaidObligationConsumer(
            PaidObligationConsumer consumer, FieldEnum fieldEnum)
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
                case FieldEnum.ObligatoryData:
                    consumer.SecondName = null;
                    break;
            }

            return consumer;
        }

        /// <summary>
        /// An entrepreneur carries both a PESEL-based consumer number and a NIP-based non-consumer
        /// number, plus three separate generated addresses.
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
            // Between 1 and 9 representatives, since the upper bound 10 is excluded. Each slot is
            // filled by the loop below, so none remain null.
            entrepreneur.Representatives = new Representative[Random.Next(1, 10)];

            for (int i = 0; i < entrepreneur.Representatives.Length; i++)
            {
                entrepreneur.Representatives[i] = GetRepresentative(null);
            }

            return entrepreneur;
        }

        /// <summary>
        /// The reduced entrepreneur has no personal names or representatives; its Name is a fixed
        /// combined string.
        /// </summary>
        public static PaidObligationEntrepreneur GetPaidObligationEntrepreneur(
            PaidObligationEntrepreneur entrepreneur)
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

        public static PaidObligationEntrepreneur GetPaidObligationEntrepreneur(
            PaidObligationEntrepreneur entrepreneur, string nip)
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
        /// Besides the named fields, ObligatoryData clears ResidenceAddress for entrepreneurs. For
        /// consumers the same value clears SecondName.
        /// </summary>
        public static PaidObligationEntrepreneur GetPaidObligationEntrepreneur(
            PaidObligationEntrepreneur entrepreneur, FieldEnum fieldEnum)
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
                case FieldEnum.ObligatoryData:
                    entrepreneur.ResidenceAddress = null;
                    break;
            }

            return entrepreneur;
        }

        /// <summary>
        /// Each name part has a random length from 5 to 31 characters of hex digits.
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
        /// The email is 5 to 19 random hex characters followed by a fixed suffix. ContactDetails
        /// and Address are replaced with new objects before being filled, so any values already
        /// there are discarded.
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
        /// Always builds a fresh debtor and ignores any debtor already on the case. Items is set
        /// before the loop, but it holds a reference to the same obligations array, so the entries
        /// written by the loop appear in the case.
        /// </summary>
        public static UpdateCase GetUpdateCaseObligations(
            UpdateCase updateCase, CALRAZO.Protocols.Common.DebtorType debtorType, int obligationsCount)
        {
            if (updateCase == null)
            {
                updateCase = new UpdateCase();
            }

            updateCase.Debtor = GetDebtor(null, debtorType);
            updateCase.Note = "CaseNote_";
            updateCase.ShowProvider = true;
            UpdateCaseObligations
                obligations = new UpdateCaseObligations()
                {
                    Obligation = new UpdateObligation[obligationsCount]
                };
            updateCase.Items = new[] { obligations };

            for (int i = 0; i < obligationsCount; i++)
            {
                obligations.Obligation[i] = new UpdateObligation();
                GetObligation(obligations.Obligation[i]);
            }

            return updateCase;
        }

        /// <summary>
        /// Sets the type before filling the lines. Because GetAddress leaves Type alone, both the
        /// type and the lines are present afterwards.
        /// </summary>
        public static NotificationAddress GetNotificationAddress(
            NotificationAddress notificationAddress, AddressTypeEnum letterType)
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
        /// Every call yields different random email, name and role text, while the phone number is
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
            address.Line[3] = StringGenerator.Generate(3).ToUpper();

            return address;
        }

        /// <summary>
        /// Builds the string by appending 32-character Guid hex strings until it is long enough and
        /// then cutting it to the drawn length. For example, with (20, 256) and a drawn length of
        /// 100, four Guids give 128 characters and the first 100 are returned. Equal bounds return
        /// exactly that length, and Random.Next throws ArgumentOutOfRangeException when minLength
        /// exceeds maxlength.
        /// </summary>
        public static String GenerateString(int minLength, int maxlength)
        {
            string result = string.Empty;
            int length = Random.Next(minLength, maxlength);

            while (result.Length < length)
            {
                result += Guid.NewGuid().ToString("N");
            }

            return result.Substring(0, length);
        }

        /// <summary>
        /// Uses DateTimeProvider rather than DateTime.Now for the paid date. The due date is fixed
        /// at 1 January 2012, so the values stay the same apart from the provider's clock.
        /// </summary>
        public static UpdatePaidObligation GenerateValidUpdatePaidObligation()
        {
            var instance = new UpdatePaidObligation();
            instance.DueDate = new DateTime(2012, 1, 1);
            instance.Id = "_id";
            instance.IdType = IdTypeEnum.UserId;
            instance.IsSumOfInstallments = false;
            instance.PaidDate = CALRAZO.Protocols.Common.DateTimeProvider.Now.AddMonths(-1);
            instance.PaidDebt = new Money { Amount = 1000, Currency = "PLN" };
            instance.TotalDebt = new Money { Amount = 2000, Currency = "PLN" };
            instance.Item = "_otherReason";

            return instance;
        }

        /// <summary>
        /// The nullable reason is stored boxed. A null argument leaves Item null, which gives an
        /// obligation with no reason at all.
        /// </summary>
        public static UpdatePaidObligation GenerateValidUpdatePaidObligation(
            PaidObligationAddReasonEnum? reason)
        {
            var instance = new UpdatePaidObligation();
            instance.DueDate = new DateTime(2012, 1, 1);
            instance.Id = "_id";
            instance.IdType = IdTypeEnum.UserId;
            instance.IsSumOfInstallments = false;
            instance.PaidDate = CALRAZO.Protocols.Common.DateTimeProvider.Now.AddMonths(-1);
            instance.PaidDebt = new Money { Amount = 1000, Currency = "PLN" };
            instance.TotalDebt = new Money { Amount = 2000, Currency = "PLN" };
            instance.Item = reason;

            return instance;
        }

        /// <summary>
        /// Returns exactly four obligations: three with the Bill, Contract and Invoice reasons and
        /// one with a null reason. All four share the same Id "_id".
        /// </summary>
        public static UpdatePaidObligation[] GenerateValidUpdatePaidObligations()
        {
            return new[]
            {
                GenerateValidUpdatePaidObligation(PaidObligationAddReasonEnum.Bill),
                GenerateValidUpdatePaidObligation(PaidObligationAddReasonEnum.Contract),
                GenerateValidUpdatePaidObligation(PaidObligationAddReasonEnum.Invoice),

                GenerateValidUpdatePaidObligation(null),
            };
        }

        /// <summary>
        /// Uses a 128-character generated Id, presumably near a length limit, unlike the
        /// 32-character Guid Ids elsewhere.
        /// </summary>
        public static InformationManagementOrder InformationManagementOrderMax(object item,
            InformationManagementOrderType informationManagementOrderType)
        {
            return new InformationManagementOrder
            {
                Id = StringGenerator.Generate(128),
                Item = item,
                InformationManagementOrderType = informationManagementOrderType,
            };
        }

        public static GetInformations GetInformations(GetInformationsBase item)
        {
            return new GetInformations
            {
                Item = item,
            };
        }

        /// <summary>
        /// StartIndex starts at 0 here, while CreatePager starts at 1. The numeric Count ranges
        /// from 100 to 999.
        /// </summary>
        public static GetPaidObligationCases GetPaidObligationCases(bool maxItems)
        {
            return new GetPaidObligationCases
            {
                Pager = new Pager
                {
                    StartIndex = Random.Next(0, 1000).ToString(),
                    Count = maxItems ? "max" : Random.Next(100, 1000).ToString(CultureInfo.InvariantCulture)
                },
            };
        }

        public static EntityManagement EntityManagementMax(IdTypeEnum idType,
            InformationTypeEnum informationType)
        {
            return new EntityManagement
            {
                Id = StringGenerator.Generate(128),
                IdType = idType,
                InformationType = informationType,
            };
        }

        /// <summary>
        /// The suspension window is relative to DateTimeProvider.Now: from one day ahead to two
        /// days ahead, keeping the time of day.
        /// </summary>
        public static AddInformation AddInformationMax(object item)
        {
            return new AddInformation
            {
                Item = item,
                UserId = "UserId_" + Guid.NewGuid().ToString("N"),
                VerifyResult = true,
                SuspendedFrom = CALRAZO.Protocols.Common.DateTimeProvider.Now.AddDays(1),
                SuspendedFromSpecified = true,
                SuspendedTo = CALRAZO.Protocols.Common.DateTimeProvider.Now.AddDays(2),
                SuspendedToSpecified = true,
                SuspendedComment = StringGenerator.Generate(128)
            };
        }

        /// <summary>
        /// The case Id is a 128-character generated string, and the single item is a paid
        /// obligation built by PaidObligationMax with the given reason.
        /// </summary>
        public static AddPaidObligationInformation AddPaidObligationInformationMax(
            IdTypeEnum caseIdType, PaidObligationAddReasonEnum reason)
        {
            return new AddPaidObligationInformation
            {
                Case = new AddPaidObligationInformationCase {Id = StringGenerator.Generate(128), IdType = caseIdType},
                Item = PaidObligationMax(reason),
            };
        }

        /// <summary>
        /// The flag means Polish citizen for consumers and from EU for the other kinds, and it
        /// selects between the standard number form and the CustomNumber form. The supplied numbers
        /// are passed through unchanged. An unhandled debtor type leaves Item null and does not
        /// throw.
        /// </summary>
        public static PaidObligationDebtor PaidObligationDebtorMax(CALRAZO.Protocols.Common.DebtorType debtorType,
            bool isPolishCitizenOrFromEu,
            string nonConsumerIdentityNumber,
            string consumerIdentityNumber)
        {
            var instance = new PaidObligationDebtor();

            switch (debtorType)
            {
                case CALRAZO.Protocols.Common.DebtorType.Consumer:
                    instance.Item = PaidObligationConsumerMax(isPolishCitizenOrFromEu, consumerIdentityNumber);
                    break;
                case CALRAZO.Protocols.Common.DebtorType.Entrepreneur:
                    instance.Item = PaidObligationEntrepreneurMax(isPolishCitizenOrFromEu, nonConsumerIdentityNumber);
                    break;
                case CALRAZO.Protocols.Common.DebtorType.LegalPerson:
                    instance.Item = PaidObligationLegalPersonMax(isPolishCitizenOrFromEu, nonConsumerIdentityNumber);
                    break;
                default:
                    break;
            }

            return instance;
        }

        /// <summary>
        /// Same dispatch, but each Max builder generates its own identity number according to the
        /// flag.
        /// </summary>
        public static PaidObligationDebtor PaidObligationDebtorMax(
            CALRAZO.Protocols.Common.DebtorType debtorType, bool isPolishCitizenOrFromEu)
        {
            var instance = new PaidObligationDebtor();

            switch (debtorType)
            {
                case CALRAZO.Protocols.Common.DebtorType.Consumer:
                    instance.Item = PaidObligationConsumerMax(isPolishCitizenOrFromEu);
                    break;
                case CALRAZO.Protocols.Common.DebtorType.Entrepreneur:
                    instance.Item = PaidObligationEntrepreneurMax(isPolishCitizenOrFromEu);
                    break;
                case CALRAZO.Protocols.Common.DebtorType.LegalPerson:
                    instance.Item = PaidObligationLegalPersonMax(isPolishCitizenOrFromEu);
                    break;
            }

            return instance;
        }

        /// <summary>
        /// Checks the three debtor kinds in turn. At most one matches, because they are distinct
        /// types. A null debtor throws NullReferenceException, and an unrecognised or null Item
        /// leaves the copy's Item null.
        /// </summary>
        public static PaidObligationDebtor PaidObligationDebtorClone(PaidObligationDebtor paidObligationDebtor)
        {
            var instance = new PaidObligationDebtor();

            if (paidObligationDebtor.Item is PaidObligationConsumer)
            {
                instance.Item = PaidObligationConsumerClone(paidObligationDebtor.Item as PaidObligationConsumer);
            }

            if (paidObligationDebtor.Item is PaidObligationEntrepreneur)
            {
                instance.Item = PaidObligationEntrepreneurClone(paidObligationDebtor.Item as PaidObligationEntrepreneur);
            }

            if (paidObligationDebtor.Item is PaidObligationLegalPerson)
            {
                instance.Item = PaidObligationLegalPersonClone(paidObligationDebtor.Item as PaidObligationLegalPerson);
            }

            return instance;
        }

        /// <summary>
        /// Each name is read through Clone, so a null FirstName, SecondName or Surname throws
        /// NullReferenceException. The identity number is rebuilt by ConsumerIdentityNumberClone.
        /// </summary>
        public static PaidObligationConsumer PaidObligationConsumerClone(PaidObligationConsumer paidObligationConsumer)
        {
            var instance = new PaidObligationConsumer
            {
                FirstName = paidObligationConsumer.FirstName.Clone().ToString(),
                SecondName = paidObligationConsumer.SecondName.Clone().ToString(),
                Surname = paidObligationConsumer.Surname.Clone().ToString(),
                IsPolishCitizen = paidObligationConsumer.IsPolishCitizen,
                IdentityNumber = ConsumerIdentityNumberClone(paidObligationConsumer.IdentityNumber),
            };

            return instance;
        }

        /// <summary>
        /// Requires a non-null Name, IdentityNumber and SeatAddress, since each clone helper
        /// dereferences its argument.
        /// </summary>
        public static PaidObligationLegalPerson PaidObligationLegalPersonClone(PaidObligationLegalPerson paidObligationLegalPerson)
        {
            var instance = new PaidObligationLegalPerson
            {
                Name = paidObligationLegalPerson.Name.Clone().ToString(),
                IdentityNumber = NonConsumerIdentityNumberClone(paidObligationLegalPerson.IdentityNumber),
                SeatAddress = AddressClone(paidObligationLegalPerson.SeatAddress),
            };

            return instance;
        }

        /// <summary>
        /// All three addresses must be non-null, because AddressClone reads CountryCode without a
        /// check.
        /// </summary>
        public static PaidObligationEntrepreneur PaidObligationEntrepreneurClone(PaidObligationEntrepreneur paidObligationEntrepreneur)
        {
            var instance = new PaidObligationEntrepreneur
            {
                IsPolishCitizen = paidObligationEntrepreneur.IsPolishCitizen,
                MailingAddress = AddressClone(paidObligationEntrepreneur.MailingAddress),
                Name = paidObligationEntrepreneur.Name.Clone().ToString(),
                NonConsumerIdentityNumber = NonConsumerIdentityNumberClone(paidObligationEntrepreneur.NonConsumerIdentityNumber),
                ResidenceAddress = AddressClone(paidObligationEntrepreneur.ResidenceAddress),
                SeatAddress = AddressClone(paidObligationEntrepreneur.SeatAddress),
            };
            return instance;
        }

        /// <summary>
        /// Copies the two values into a new Money object. A null money argument throws.
        /// </summary>
        public static Money MoneyClone(Money money)
        {
            return new Money
            {
                Amount = money.Amount,
                Currency = money.Currency,
            };
        }

        /// <summary>
        /// The debtor is deep-cloned and ShowProvider copied. A null Obligations array stays null,
        /// while a non-null one is rebuilt element by element.
        /// </summary>
        public static AddPaidObligationCase AddPaidObligationCaseClone(AddPaidObligationCase addPaidObligationCase)
        {
            var instance = new AddPaidObligationCase
            {
                Debtor = PaidObligationDebtorClone(addPaidObligationCase.Debtor),
                ShowProvider = addPaidObligationCase.ShowProvider,
            };

            if (addPaidObligationCase.Obligations != null)
            {
                instance.Obligations = new AddPaidObligation[addPaidObligationCase.Obligations.Length];

                for (int i = 0; i < instance.Obligations.Length; i++)
                {
                    instance.Obligations[i] = AddPaidObligationClone(addPaidObligationCase.Obligations[i]);
                }
            }

            return instance;
        }

        public static UpdatePaidObligationCase UpdatePaidObligationCaseClone(UpdatePaidObligationCase updatePaidObligationCase)
        {
            var instance = new UpdatePaidObligationCase
            {
                Debtor = PaidObligationDebtorClone(updatePaidObligationCase.Debtor),
                ShowProvider = updatePaidObligationCase.ShowProvider,
            };

            if (updatePaidObligationCase.Obligations != null)
            {
                instance.Obligations = new UpdatePaidObligation[updatePaidObligationCase.Obligations.Length];

                for (int i = 0; i < instance.Obligations.Length; i++)
                {
                    instance.Obligations[i] = UpdatePaidObligationClone(updatePaidObligationCase.Obligations[i]);
                }
            }

            return instance;
        }

        /// <summary>
        /// Converts an add case into an update case. Each AddPaidObligation's UserId becomes the
        /// update Id with IdType UserId. When UserId is null, the update obligation keeps the
        /// default Id and IdType.
        /// </summary>
        public static UpdatePaidObligationCase UpdatePaidObligationCaseFromAddPaidObligationCase(AddPaidObligationCase addPaidObligationCase)
        {
            var instance = new UpdatePaidObligationCase
            {
                Debtor = PaidObligationDebtorClone(addPaidObligationCase.Debtor),
                ShowProvider = addPaidObligationCase.ShowProvider,
            };

            if (addPaidObligationCase.Obligations != null)
            {
                instance.Obligations = new UpdatePaidObligation[addPaidObligationCase.Obligations.Length];

                for (int i = 0; i < instance.Obligations.Length; i++)
                {
                    instance.Obligations[i] = new UpdatePaidObligation();
                    FillPaidObligationClone(addPaidObligationCase.Obligations[i], instance.Obligations[i]);

                    if (addPaidObligationCase.Obligations[i].UserId != null)
                    {
                        instance.Obligations[i].Id = addPaidObligationCase.Obligations[i].UserId.Clone().ToString();
                        instance.Obligations[i].IdType = IdTypeEnum.UserId;
                    }
                }
            }

            return instance;
        }

        /// <summary>
        /// Unlike UpdatePaidObligationClone, there is no null check on the identifier, so a null
        /// UserId throws NullReferenceException.
        /// </summary>
        public static AddPaidObligation AddPaidObligationClone(AddPaidObligation addPaidObligation)
        {
            var instance = new AddPaidObligation();
            FillPaidObligationClone(addPaidObligation, instance);
            instance.UserId = addPaidObligation.UserId.Clone().ToString();
            return instance;
        }

        public static UpdatePaidObligation UpdatePaidObligationClone(UpdatePaidObligation updatePaidObligation)
        {
            var instance = new UpdatePaidObligation();
            FillPaidObligationClone(updatePaidObligation, instance);

            // Only the Id is guarded. IdType is copied whatever its value.
            if (updatePaidObligation.Id != null)
            {
                instance.Id = updatePaidObligation.Id.Clone().ToString();
            }

            instance.IdType = updatePaidObligation.IdType;
            return instance;
        }

        /// <summary>
        /// Copies the shared paid-obligation fields into an existing target. A string reason is
        /// copied as text, and anything else is unboxed as PaidObligationAddReasonEnum. A null
        /// reason therefore throws NullReferenceException when unboxed, and a value of another type
        /// throws InvalidCastException.
        /// </summary>
        public static void FillPaidObligationClone(PaidObligation input, PaidObligation output)
        {
            output.DueDate = input.DueDate;
            output.IsSumOfInstallments = input.IsSumOfInstallments;

            if (input.Item is string)
            {
                output.Item = input.Item.ToString().Clone().ToString();
            }
            else
            {
                output.Item = (PaidObligationAddReasonEnum)input.Item;
            }

            output.PaidDate = input.PaidDate;
            // Both money fields must be non-null, since MoneyClone reads their members.
            output.PaidDebt = MoneyClone(input.PaidDebt);
            output.TotalDebt = MoneyClone(input.TotalDebt);
        }

        /// <summary>
        /// CountryCode is copied as is. Line is rebuilt at the same length; a null array stays
        /// null, but a null entry inside it throws.
        /// </summary>
        public static Address AddressClone(Address address)
        {
            var instance = new Address
            {
                CountryCode = address.CountryCode,
            };

            if (address.Line != null)
            {
                instance.Line = new string[address.Line.Length];

                for (int i = 0; i < instance.Line.Length; i++)
                {
                    instance.Line[i] = address.Line[i].Clone().ToString();
                }
            }

            return instance;
        }

        /// <summary>
        /// A CustomNumber identity is rebuilt from its Type and Value, and both must be non-null.
        /// Any other Item is copied through ToString, so a null Item throws.
        /// </summary>
        public static ConsumerIdentityNumber ConsumerIdentityNumberClone(ConsumerIdentityNumber consumerIdentityNumber)
        {
            var instance = new ConsumerIdentityNumber();

            if (consumerIdentityNumber.Item is CustomNumber)
            {
                var customNumber = consumerIdentityNumber.Item as CustomNumber;
                instance.Item = new CustomNumber
                {
                    Type = customNumber.Type.Clone().ToString(),
                    Value = customNumber.Value.Clone().ToString(),
                };
            }
            else
            {
                instance.Item = consumerIdentityNumber.Item.ToString().Clone().ToString();
            }

            return instance;
        }

        public static NonConsumerIdentityNumber NonConsumerIdentityNumberClone(NonConsumerIdentityNumber nonConsumerIdentityNumber)
        {
            var instance = new NonConsumerIdentityNumber();

            if (nonConsumerIdentityNumber.Item is CustomNumber)
            {
                var customNumber = nonConsumerIdentityNumber.Item as CustomNumber;
                instance.Item = new CustomNumber
                {
                    Type = customNumber.Type.Clone().ToString(),
                    Value = customNumber.Value.Clone().ToString(),
                };
            }
            else
            {
                instance.Item = nonConsumerIdentityNumber.Item.ToString().Clone().ToString();
            }

            return instance;
        }

        /// <summary>
        /// Creates one obligation per declared PaidObligationAddReasonEnum value plus one extra
        /// obligation with a random 32-character text reason. With three enum values, the array has
        /// four entries and the text reason sits at index 3.
        /// </summary>
        public static AddPaidObligationCase AddPaidObligationCaseMax(PaidObligationDebtor debtor)
        {
            var instance = new AddPaidObligationCase
            {
                ShowProvider = ShowProviderEnum.All,
                Debtor = debtor,
            };

            var paidObligationAddReasonEnumValues = Enum.GetValues(typeof(PaidObligationAddReasonEnum));
            instance.Obligations = new AddPaidObligation[paidObligationAddReasonEnumValues.Length + 1];

            for (int i = 0; i < paidObligationAddReasonEnumValues.Length; i++)
            {
                // GetValue returns the boxed enum, so the reason Item holds the enum value rather
                // than its name.
                instance.Obligations[i] = AddPaidObligationMax(paidObligationAddReasonEnumValues.GetValue(i));
            }

            instance.Obligations[paidObligationAddReasonEnumValues.Length] =
                AddPaidObligationMax(StringGenerator.Generate(32));

            return instance;
        }

        /// <summary>
        /// Same layout as AddPaidObligationCaseMax, built from UpdatePaidObligation entries with
        /// 128-character Ids.
        /// </summary>
        public static UpdatePaidObligationCase UpdatePaidObligationCaseMax(PaidObligationDebtor debtor)
        {
            var instance = new UpdatePaidObligationCase
            {
                ShowProvider = ShowProviderEnum.All,
                Debtor = debtor,
            };

            var paidObligationAddReasonEnumValues = Enum.GetValues(typeof(PaidObligationAddReasonEnum));
            instance.Obligations = new UpdatePaidObligation[paidObligationAddReasonEnumValues.Length + 1];

            for (int i = 0; i < paidObligationAddReasonEnumValues.Length; i++)
            {
                instance.Obligations[i] =
                    UpdatePaidObligationMax(paidObligationAddReasonEnumValues.GetValue(i));
            }

            instance.Obligations[paidObligationAddReasonEnumValues.Length] =
                UpdatePaidObligationMax(StringGenerator.Generate(32));

            return instance;
        }

        /// <summary>
        /// FillPaidObligationMax supplies amounts, dates, reason and the instalment flag. The Id
        /// and UserId IdType are then added, so the order between the two steps does not matter.
        /// </summary>
        public static UpdatePaidObligation UpdatePaidObligationMax(object reason)
        {
            var instance = new UpdatePaidObligation();
            FillPaidObligationMax(instance, reason);
            instance.Id = StringGenerator.Generate(128);
            instance.IdType = IdTypeEnum.UserId;

            return instance;
        }

        public static AddPaidObligation AddPaidObligationMax(object reason)
        {
            var instance = new AddPaidObligation();
            FillPaidObligationMax(instance, reason);
            instance.UserId = StringGenerator.Generate(128);

            return instance;
        }

        /// <summary>
        /// Returns the base type with no identifier, for use as an item inside
        /// AddPaidObligationInformation.
        /// </summary>
        public static PaidObligation PaidObligationMax(object reason)
        {
            var instance = new PaidObligation();
            FillPaidObligationMax(instance, reason);

            return instance;
        }

        public static PaidObligation PaidObligationMaxOtherReason()
        {
            var instance = new PaidObligation();
            FillPaidObligationMax(instance, StringGenerator.Generate(128));
            return instance;
        }

        /// <summary>
        /// The first amount is 110 to 9999 whole units plus 0.0 to 0.9. The second is drawn from
        /// 100 up to two below the first's whole part, plus a tenth. For example, 500.3 gives a
        /// second amount from 100.0 to 498.9. The smaller amount is stored as PaidDebt and the
        /// larger as TotalDebt.
        /// </summary>
        public static void FillPaidObligationMax(PaidObligation paidObligation, object reason)
        {
            decimal paidDebitAmount = Random.Next(110, 10000) + (decimal)Random.Next(0, 10) / 10;
            // The casts truncate: the upper bound is the whole part of the first amount minus 1,
            // and Next excludes that bound too.
            decimal totalDebitAmount = Random.Next(100, (int)paidDebitAmount - 1) + (decimal)Random.Next(0, 10) / 10;

            paidObligation.Item = reason;
            paidObligation.PaidDebt = MoneyInPLN(totalDebitAmount);
            paidObligation.TotalDebt = MoneyInPLN(paidDebitAmount);
            // DueDate is midnight 1 to 5 months before the provider's current time. PaidDate falls
            // 0 to 13 days after it.
            paidObligation.DueDate = CALRAZO.Protocols.Common.DateTimeProvider.Now.AddMonths(Random.Next(1, 6) * -1).Date;
            paidObligation.PaidDate = paidObligation.DueDate.AddDays(new Random().Next(14)).Date;
            paidObligation.IsSumOfInstallments = true;
        }

        /// <summary>
        /// Fixes the currency to PLN and stores the amount unrounded.
        /// </summary>
        public static Money MoneyInPLN(decimal value)
        {
            return new Money
            {
                Currency = "PLN",
                Amount = value,
            };
        }

        /// <summary>
        /// Polish citizens get the number stored directly as a PESEL string. Others get a
        /// CustomNumber whose Type is a random 64-character string and whose Value is the given
        /// number.
        /// </summary>
        public static PaidObligationConsumer PaidObligationConsumerMax(
            bool isPolishCitizen, string consumerIdentityNumber)
        {
            var instance = new PaidObligationConsumer
            {
                FirstName = StringGenerator.Generate(32),
                Surname = StringGenerator.Generate(64),
                SecondName = StringGenerator.Generate(32),
                IsPolishCitizen = isPolishCitizen,
                IdentityNumber = isPolishCitizen ? ConsumerIdentityNumberPesel(consumerIdentityNumber) : ConsumerIdentityNumberOther(consumerIdentityNumber),
            };
            return instance;
        }

        /// <summary>
        /// A Polish citizen receives a generated PESEL. Otherwise a 32-character generated string
        /// is used as the number.
        /// </summary>
        public static PaidObligationConsumer PaidObligationConsumerMax(bool isPolishCitizen)
        {
            return PaidObligationConsumerMax(isPolishCitizen,
                isPolishCitizen ? PESELGenerator.Generate() : StringGenerator.Generate(32));
        }

        public static PaidObligationLegalPerson PaidObligationLegalPersonMax(bool fromEU)
        {
            return PaidObligationLegalPersonMax(fromEU,
                fromEU ? NIPGenerator.Generate() : StringGenerator.Generate(32));
        }

        /// <summary>
        /// With fromEU set, the NIP is stored directly and the seat country is "PL". Otherwise a
        /// CustomNumber is used with a random two-character upper-case country code.
        /// </summary>
        public static PaidObligationLegalPerson PaidObligationLegalPersonMax(
            bool fromEU, 
            string nonConsumerIdentityNumber)
        {
            var instance = new PaidObligationLegalPerson
            {
                Name = StringGenerator.Generate(128),
                IdentityNumber = fromEU ? NonConsumerIdentityNumberTaxId(nonConsumerIdentityNumber) : 
                NonConsumerIdentityNumberOther(nonConsumerIdentityNumber),
                SeatAddress = AddressMax(fromEU ? "PL" : StringGenerator.Generate(2).ToUpper()),
            };
            return instance;
        }

        public static PaidObligationEntrepreneur PaidObligationEntrepreneurMax(bool isPolishCitizen)
        {
            return PaidObligationEntrepreneurMax(isPolishCitizen,
                isPolishCitizen ? NIPGenerator.Generate() : StringGenerator.Generate(32));
        }

        /// <summary>
        /// The entrepreneur's three addresses each get their own country code. For non-Polish
        /// entrepreneurs each is a separately generated three-character upper-case string, so the
        /// three codes can differ.
        /// </summary>
        public static PaidObligationEntrepreneur PaidObligationEntrepreneurMax(
            bool isPolishCitizen,
            string nonConsumerIdentityNumber)
        {
            return new PaidObligationEntrepreneur
            {
                Name = StringGenerator.Generate(128),
                NonConsumerIdentityNumber = isPolishCitizen ? NonConsumerIdentityNumberTaxId(nonConsumerIdentityNumber) : 
                NonConsumerIdentityNumberOther(nonConsumerIdentityNumber),
                MailingAddress = AddressMax(isPolishCitizen ? "PL" : StringGenerator.Generate(3).ToUpper()),
                ResidenceAddress = AddressMax(isPolishCitizen ? "PL" : StringGenerator.Generate(3).ToUpper()),
                SeatAddress = AddressMax(isPolishCitizen ? "PL" : StringGenerator.Generate(3).ToUpper()),
                IsPolishCitizen = isPolishCitizen,
            };
        }

        public static Address AddressMax(string countryCode)
        {
            var instance = new Address
            {
                Line = new string[4],
            };

            for (int i = 1; i < 4; i++)
            {
                instance.Line[i] = StringGenerator.Generate(128);
            }

            var zipCode = ZipCodeGenerator.Generate() + " ";
            instance.Line[0] = zipCode + StringGenerator.Generate(128 - zipCode.Length);
            instance.CountryCode = countryCode;
            return instance;
        }

        /// <summary>
        /// Same layout as AddressMax but with only two lines: the zip-code line and one
        /// 128-character line.
        /// </summary>
        public static Address AddressMin(string countryCode)
        {
            var instance = new Address
            {
                Line = new string[2],
            };

            for (int i = 1; i < 2; i++)
            {
                instance.Line[i] = StringGenerator.Generate(128);
            }

            var zipCode = ZipCodeGenerator.Generate() + " ";

            instance.Line[0] = zipCode + StringGenerator.Generate(128 - zipCode.Length);
            instance.CountryCode = countryCode;
            return instance;
        }

        /// <summary>
        /// Stores the number as plain text, the form the standard tax identifier takes.
        /// NonConsumerIdentityNumberOther wraps it in a CustomNumber instead.
        /// </summary>
        public static NonConsumerIdentityNumber NonConsumerIdentityNumberTaxId(string taxId)
        {
            return new NonConsumerIdentityNumber
            {
                Item = taxId,
            };
        }

        /// <summary>
        /// The CustomNumber Type is a new random 64-character string on each call, while Value is
        /// the caller's number unchanged.
        /// </summary>
        public static NonConsumerIdentityNumber NonConsumerIdentityNumberOther(string nonConsumerIdentityNumber)
        {
            return new NonConsumerIdentityNumber
            {
                Item = new CustomNumber
                {
                    Type = StringGenerator.Generate(64),
                    Value = nonConsumerIdentityNumber,
                },
            };
        }

        public static ConsumerIdentityNumber ConsumerIdentityNumberPesel(string pesel)
        {
            return new ConsumerIdentityNumber
            {
                Item = pesel,
            };
        }

        public static ConsumerIdentityNumber ConsumerIdentityNumberOther(string consumerIdentityNumber)
        {
            return new ConsumerIdentityNumber
            {
                Item = new CustomNumber
                {
                    Type = StringGenerator.Generate(64),
                    Value = consumerIdentityNumber,
                },
            };
        }

        /// <summary>
        /// UserId is a 128-character generated string. The obligation body, title and standard type
        /// come from FillObligationTitleTypeMax.
        /// </summary>
        public static AddObligation AddObligationTitleTypeMax(ObligationTypeEnum obligationType, bool noObjections)
        {
            var instance = new AddObligation();
            FillObligationTitleTypeMax(instance, obligationType, noObjections);
            instance.UserId = StringGenerator.Generate(128);

            return instance;
        }

        /// <summary>
        /// Uses the custom-type filler, which stores a 128-character string in ObligationTypeNode
        /// instead of an enum value.
        /// </summary>
        public static AddObligation AddObligationTitleCustomTypeMax(bool noObjections)
        {
            var instance = new AddObligation();
            FillObligationTitleCutomTypeMax(instance, noObjections);
            instance.UserId = StringGenerator.Generate(128);

            return instance;
        }

        /// <summary>
        /// Amounts are whole PLN values from 100 to 999. CallSent and PaymentDate are independent
        /// midnights 120 to 1199 days before the provider's now. Objections is null when
        /// noObjections is set and otherwise a 1024-character request.
        /// </summary>
        public static void FillObligationMax(Obligation obligation, bool noObjections)
        {
            obligation.Arrears = MoneyInPLN(Random.Next(100, 1000));
            obligation.CallSent = CALRAZO.Protocols.Common.DateTimeProvider.Now.AddDays(Random.Next(120, 1200) * -1).Date;
            obligation.Debt = MoneyInPLN(Random.Next(100, 1000));
            obligation.Note = StringGenerator.Generate(1024);
            obligation.PaymentDate = CALRAZO.Protocols.Common.DateTimeProvider.Now.AddDays(Random.Next(120, 1200) * -1).Date;
            obligation.Proceedings = StringGenerator.Generate(1024);
            obligation.NoObjections = noObjections;
            obligation.Objections = noObjections ? null : StringGenerator.Generate(1024);
        }

        /// <summary>
        /// Fills the shared fields first and then the title and type. FillObligationMax never sets
        /// these two fields, so the order is free.
        /// </summary>
        public static void FillObligationTitleTypeMax(Obligation obligation, ObligationTypeEnum obligationType, bool noObjections)
        {
            FillObligationMax(obligation, noObjections);
            obligation.Title = StringGenerator.Generate(128);
            obligation.ObligationTypeNode = obligationType;
        }

        /// <summary>
        /// ObligationTypeNode accepts either the enum or free text. This variant chooses text, the
        /// custom-type case.
        /// </summary>
        public static void FillObligationTitleCutomTypeMax(Obligation obligation, bool noObjections)
        {
            FillObligationMax(obligation, noObjections);
            obligation.Title = StringGenerator.Generate(128);
            obligation.ObligationTypeNode = StringGenerator.Generate(128);
        }

        /// <summary>
        /// Fills the header text fields with long generated strings and timestamps them with
        /// DateTimeProvider. Version is left unset, unlike FillInput.
        /// </summary>
        public static SolnonixInput InputMax()
        {
            return new SolnonixInput
            {
                FileName = StringGenerator.Generate(256),
                Generator = StringGenerator.Generate(128),
                TimeStamp = CALRAZO.Protocols.Common.DateTimeProvider.Now,
                TimeStampSpecified = true,
            };
        }
    }
}
