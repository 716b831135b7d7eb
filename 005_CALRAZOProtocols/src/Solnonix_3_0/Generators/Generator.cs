/*
 * Builds randomized test instances of the Solnonix 3.0 input and output schema types: orders,
 * cases, obligations, debtors, addresses, notifications, filters and file headers. Create* methods
 * return new objects. Fill* and most Get* methods write into a passed object and return it; the
 * Get* ones create the object when the argument is null. Larger builders chain these: a case
 * builder calls FillUpdateCase or CreateAddCase, then an obligation filler per item, then
 * CreateNotifyDebtor. Identifiers come from fresh GUIDs, mostly as 32 hex digits, and all random
 * choices draw on the single shared _random field.
 */
using System;
using System.Collections.Generic;
using CALRAZO.Protocols.Common;
using CALRAZO.Protocols.Solnonix_3_0.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_0.Schema.Input;
using CALRAZO.Protocols.Solnonix_3_0.Schema.Output;
using NIPGenerator = CALRAZO.Protocols.Generators.Common.NIPGenerator;
using PESELGenerator = CALRAZO.Protocols.Generators.Common.PESELGenerator;
using REGONGenerator = CALRAZO.Protocols.Generators.Common.REGONGenerator;
using CurrencyEnum = CALRAZO.Protocols.Solnonix_3_0.Schema.Common.CurrencyEnum;
using System.Linq;
using System.Globalization;
using System.IO;

namespace CALRAZO.Protocols.Solnonix_3_0.Generators
{
	/// <summary>
	/// Generator danych testowych interfejsu Solnonix.
	/// </summary>
	public static class Generator
    {
        public static InformationManagementOrder CreateInformatioManagementInputOrder(InformationManagementOrderType orderType, object item)
        {
            // The Id is a fresh GUID in "N" format, 32 lowercase hex digits without hyphens; item
            // is stored as given, with no type check.
            InformationManagementOrder inputOrder = new InformationManagementOrder();
            inputOrder.Id = Guid.NewGuid().ToString("N");
            inputOrder.InformationManagementOrderType = orderType;
            inputOrder.Item = item;
            return inputOrder;
        }

        public static SuspendInformation CreateSuspendInformation(IdTypeEnum idType, InformationTypeEnum informationType)
        {
            SuspendInformation input = new SuspendInformation();
            // SuspendInformation is passed as its EntityManagementWithVerification base and filled
            // in place, so the returned reference is not needed; this sets Id, IdType,
            // InformationType and a random VerifyResult.
            EntityManagementWithVerification(input, idType, informationType);
            
            input.Comment = Guid.NewGuid().ToString("N");
            // Year runs from 2000 to last year, month from 1 to 11 and day from 1 to 27, because
            // Random.Next excludes its upper bound; capping the day at 27 keeps every month valid,
            // so the constructor cannot throw on the day.
            DateTime dateFrom = new DateTime(_random.Next(2000, DateTime.Now.Year), _random.Next(1, 12), _random.Next(1, 28));
            input.DateFrom = dateFrom;
            // Next(0, 1000) > 500 is true for 501 to 999, so the flag is set on 499 of 1000 draws,
            // just under half; the same test drives each randomly chosen VerifyResult in this
            // class.
            input.DateFromSpecified = _random.Next(0, 1000) > 500;
            // DateTo lies 1 to 9 whole months after DateFrom and is set whether or not
            // DateFromSpecified came out true.
            input.DateTo = dateFrom.AddMonths(_random.Next(1, 10));

            return input;
        }

        public static NotifyDebtorOrder CreateNotifyDebtorOrder(IdTypeEnum idType, InformationTypeEnum informationType, AddressTypeEnum addressType)
        {
            // The initializer builds Notify first; FillEntityManagement then writes Id, IdType and
            // InformationType on the same object, and no VerifyResult is set.
            NotifyDebtorOrder notifyDebtorOrder = new NotifyDebtorOrder()
            {
                Notify = CreateNotifyDebtor(addressType)
            };
            FillEntityManagement(notifyDebtorOrder, idType, informationType);
            return notifyDebtorOrder;
        }

        public static UpdateInformation UpdateInformation(UpdateInformation updateInformation, object item)
        {
            // A null argument yields a new instance; otherwise the passed object is changed in
            // place and returned, keeping any fields this method does not set.
            if (updateInformation == null)
            {
                updateInformation = new UpdateInformation();
            }
            updateInformation.VerifyResult = _random.Next(0, 1000) > 500;
            updateInformation.Item = item;
            return updateInformation;
        }

        public static EntityManagementWithVerification EntityManagementWithVerification(EntityManagementWithVerification entity, IdTypeEnum idType, InformationTypeEnum informationType)
        {
            if (entity == null)
            {
                entity = new EntityManagementWithVerification();
            }
            // Base fields come from FillEntityManagement, so the Id format matches every other
            // EntityManagement built here; VerifyResult is then drawn at random after them.
            FillEntityManagement(entity, idType, informationType);
            entity.VerifyResult = _random.Next(0, 1000) > 500;
            return entity;
        }

        public static void FillEntityManagement(EntityManagement entity, IdTypeEnum idType, InformationTypeEnum informationType)
        {
            // There is no null check: a null entity throws NullReferenceException on this line.
            // Only these three fields are written, so fields of derived types stay as the caller
            // left them.
            entity.Id = Guid.NewGuid().ToString("N");
            entity.IdType = idType;
            entity.InformationType = informationType;
        }

        public static GetInformations CreateGetInformations(GetCases cases)
        {
            // The GetCases request, with its filter and pager, is placed unchanged as the Item.
            return new GetInformations()
            {
                Item = cases
            };
        }

        public static RemoveInformation GenerateRemoveInformation(IdTypeEnum idType, InformationTypeEnum informationType, RemoveReasonEnum removeReason)
        {
            // Sets the same three identity fields as FillEntityManagement, written inline, plus
            // the given removal reason and a random VerifyResult.
            return new RemoveInformation()
            {
                Id = Guid.NewGuid().ToString("N"),
                IdType = idType,
                InformationType = informationType,
                RemoveReason = removeReason,
                VerifyResult = _random.Next(0, 1000) > 500
            };
        }

        /// <summary>
        /// Builds nine cases, one for each pairing of debtor kind (legal person, entrepreneur,
        /// consumer) with obligation kind (plain, alimony, executive). Each case gets 2 to 9
        /// obligations, because the upper bound 10 is exclusive. Legal-person cases use UserId and
        /// the others SystemId.
        /// </summary>
        public static ProcessSnapshot CreateProcessSnapshot()
        {
            ProcessSnapshot processSnapshot = new ProcessSnapshot();
            List<ProcessSnapshotCase> cases = new List<ProcessSnapshotCase>()
            {
                CreateProcessSnapshotCaseUpdateObligations(_random.Next(2,10), GetLegalPerson(null),IdTypeEnum.UserId, AddressTypeEnum.Registered ),
                CreateProcessSnapshotCaseUpdateAlimonyObligations(_random.Next(2,10), GetLegalPerson(null),IdTypeEnum.UserId,AddressTypeEnum.Registered ),
                CreateProcessSnapshotCaseUpdateExecutiveObligations(_random.Next(2,10), GetLegalPerson(null),IdTypeEnum.UserId,AddressTypeEnum.Regular ),

                CreateProcessSnapshotCaseUpdateObligations(_random.Next(2,10), GetEntrepreneur(null),IdTypeEnum.SystemId,AddressTypeEnum.Registered ),
                CreateProcessSnapshotCaseUpdateAlimonyObligations(_random.Next(2,10), GetEntrepreneur(null),IdTypeEnum.SystemId,AddressTypeEnum.Registered ),
                CreateProcessSnapshotCaseUpdateExecutiveObligations(_random.Next(2,10), GetEntrepreneur(null),IdTypeEnum.SystemId,AddressTypeEnum.Regular ),

                CreateProcessSnapshotCaseUpdateObligations(_random.Next(2,10), GetConsumer(null),IdTypeEnum.SystemId,AddressTypeEnum.Regular ),
                CreateProcessSnapshotCaseUpdateAlimonyObligations(_random.Next(2,10), GetConsumer(null),IdTypeEnum.SystemId,AddressTypeEnum.Regular ),
                CreateProcessSnapshotCaseUpdateExecutiveObligations(_random.Next(2,10), GetConsumer(null),IdTypeEnum.SystemId,AddressTypeEnum.Registered )
            };
            // The array keeps the initializer order: three legal-person cases, then three
            // entrepreneur cases, then three consumer cases, each group in plain, alimony,
            // executive order.
            processSnapshot.Case = cases.ToArray();

            return processSnapshot;
        }

        public static ProcessSnapshotCase CreateProcessSnapshotCaseUpdateObligations(int obligationCount, object debtor, IdTypeEnum idType, AddressTypeEnum addressType)
        {
            ProcessSnapshotCase processSnapshotCase = new ProcessSnapshotCase();
            // ProcessSnapshotCase is filled through its UpdateCase base. This gives it separate
            // Note and Id GUIDs, the given IdType, ShowProvider true and the debtor wrapped in a
            // new Debtor.
            FillUpdateCase(processSnapshotCase, debtor, idType);

            var obligations = new List<UpdateObligation>();
            // Each obligation gets the fixed GetObligation data plus its own GUID Id and the
            // case's IdType; a count of zero or less leaves the loop unrun and yields an empty
            // array.
            for (int ix = 0; ix < obligationCount; ix++)
            {
                UpdateObligation updateObligation = new UpdateObligation();
                GetObligation(updateObligation);
                updateObligation.Id = Guid.NewGuid().ToString("N");
                updateObligation.IdType = idType;
                obligations.Add(updateObligation);
            }
            processSnapshotCase.Obligations = obligations.ToArray();
            // Notify gets a fresh address whose Type is addressType; the UpdateCase builders
            // further down have no such step.
            processSnapshotCase.Notify = CreateNotifyDebtor(addressType);
            return processSnapshotCase;
        }

        public static ProcessSnapshotCase CreateProcessSnapshotCaseUpdateAlimonyObligations(int obligationCount, object debtor, IdTypeEnum idType, AddressTypeEnum addressType)
        {
            ProcessSnapshotCase processSnapshotCase = new ProcessSnapshotCase();
            FillUpdateCase(processSnapshotCase, debtor, idType);

            var updObligations = new List<UpdateAlimonyObligation>();
            // Same shape as the plain builder, but items are filled by FillAlimonyObligation,
            // which sets no obligation type, and they go to AlimonyObligations; Obligations and
            // ExecutiveObligations stay unset.
            for (int i = 0; i < obligationCount; i++)
            {
                UpdateAlimonyObligation updObligation = new UpdateAlimonyObligation();
                FillAlimonyObligation(updObligation);
                updObligation.Id = Guid.NewGuid().ToString("N");
                updObligation.IdType = idType;
                updObligations.Add(updObligation);
            }

            processSnapshotCase.AlimonyObligations = updObligations.ToArray();
            processSnapshotCase.Notify = CreateNotifyDebtor(addressType);

            return processSnapshotCase;
        }

        public static ProcessSnapshotCase CreateProcessSnapshotCaseUpdateExecutiveObligations(int obligationCount, object debtor, IdTypeEnum idType, AddressTypeEnum addressType)
        {
            ProcessSnapshotCase processSnapshotCase = new ProcessSnapshotCase();
            FillUpdateCase(processSnapshotCase, debtor, idType);

            var executiveObligations = new List<UpdateExecutiveObligation>();
            // Items come from FillExecutiveObligation, which adds Date, DecidingAuthority,
            // Signature and the Sentence type; only ExecutiveObligations is filled on this case.
            for (int j = 0; j < obligationCount; j++)
            {
                UpdateExecutiveObligation updExecutiveObligation = new UpdateExecutiveObligation();
                FillExecutiveObligation(updExecutiveObligation);
                updExecutiveObligation.Id = Guid.NewGuid().ToString("N");
                updExecutiveObligation.IdType = idType;
                executiveObligations.Add(updExecutiveObligation);
            }

            processSnapshotCase.ExecutiveObligations = executiveObligations.ToArray();
            processSnapshotCase.Notify = CreateNotifyDebtor(addressType);

            return processSnapshotCase;
        }

        /// <summary>
        /// Generuje loswy element z dostepnych elementow w enumie.
        /// </summary>
        public static T GetRandomEnumValue<T>() where T : struct
        {
            // Enum.GetValues lists every declared member, so the cast to T[] holds when T is an
            // enum; a non-enum struct makes GetValues throw ArgumentException, and an enum with no
            // members makes the index lookup below throw.
            T[] values = (T[])Enum.GetValues(typeof(T));
            // Next(values.Length) returns 0 to Length-1, so each listed value is equally likely;
            // for a three-member enum the index is 0, 1 or 2.
            int idx = _random.Next(values.Length);
            return values[idx];
        }

        public static Pager CreatePager(bool max)
        {
            // StartIndex is 1 to 999. Count is either the literal "max" or a number from 1 to 999
            // formatted with the invariant culture, so it is plain digits; a draw of 742 gives
            // "742".
            return new Pager()
            {
                StartIndex = _random.Next(1, 1000),
                Count = max ? "max" : _random.Next(1, 1000).ToString(CultureInfo.InvariantCulture)
            };
        }

        public static CaseFilter CreateCaseFilter(CaseFilterItemTypeEnum caseFilterItemType)
        {
            object obj;
            // Each filter kind gets its own kind of Item payload; ItemElementName below is always
            // set to the requested kind, naming the payload chosen here.
            switch (caseFilterItemType)
            {
                case CaseFilterItemTypeEnum.DebtorIdentityNumber:
                    obj = Guid.NewGuid().ToString("N");
                    break;
                case CaseFilterItemTypeEnum.Arrears:
                    // Both bounds are drawn independently as 100 to 999 divided by 10, giving 10.0
                    // to 99.9 with one decimal place; a draw of 537 gives 53.7. The cast to
                    // decimal comes before the division, so the fraction is kept.
                    obj = new MoneyFilter()
                    {
                        AmountFrom = (decimal)_random.Next(100, 1000) / 10,
                        AmountFromSpecified = true,
                        AmountTo = (decimal)_random.Next(100, 1000) / 10,
                        AmountToSpecified = true,
                        Currency = GetRandomEnumValue<CurrencyEnum>(),
                        CurrencySpecified = true
                    };
                    break;
                case CaseFilterItemTypeEnum.DeliveryDate:
                    // From is 101 to 999 days before now and To is 0 to 99 days before now, so
                    // From always precedes To; draws of 200 and 30 give a window from 200 days ago
                    // to 30 days ago, both at the current time of day.
                    obj = new DateFilter()
                    {
                        From = DateTime.Now.AddDays(_random.Next(101, 1000) * (-1)),
                        FromSpecified = true,
                        To = DateTime.Now.AddDays(_random.Next(0, 100) * (-1)),
                        ToSpecified = true
                    };
                    break;
                case CaseFilterItemTypeEnum.LoginName:
                    obj = Guid.NewGuid().ToString("N");
                    break;
                // Any other filter kind yields a null Item, but ItemElementName is still set to
                // that kind.
                default:
                    obj = null; break;
            }
            return new CaseFilter()
            {
                Item = obj,
                ItemElementName = caseFilterItemType
            };
        }

        public static GetCases CreateGetCases(CaseFilter caseFilter, Pager pager)
        {
            // Both arguments are stored as given, null included.
            GetCases getCases = new GetCases()
            {
                Filter = caseFilter
            };
            getCases.Pager = pager;
            return getCases;
        }

        public static EntityManagement CreateEntityManagement(IdTypeEnum idType, InformationTypeEnum informationType)
        {
            // Sets the same fields as FillEntityManagement, but on a new object instead of filling
            // one in place.
            return new EntityManagement()
            {
                Id = Guid.NewGuid().ToString("N"),
                IdType = idType,
                InformationType = informationType,
            };
        }

        public static ChangeOwner CreateChengeOwner(IdTypeEnum idType, InformationTypeEnum informationType)
        {
            // Unlike the randomly verified messages here, VerifyResult is fixed at true; LoginName
            // is a separate random GUID.
            return new ChangeOwner()
            {
                Id = Guid.NewGuid().ToString("N"),
                IdType = idType,
                InformationType = informationType,
                VerifyResult = true,
                LoginName = Guid.NewGuid().ToString("N")
            };
        }

        public static AddObligation CreateAddObligation()
        {
            AddObligation addObligation = new AddObligation();
            // FillAddObligation gives the base obligation data and a hyphenated UserId; its null
            // check cannot fire for this fresh object.
            FillAddObligation(addObligation);
            return addObligation;
        }

        public static AddAlimonyObligation CreateAddAlimonyObligation()
        {
            AddAlimonyObligation addAlimonyObligation = new AddAlimonyObligation();
            FillAlimonyObligation(addAlimonyObligation);
            // UserId uses the 32-digit "N" GUID form, whereas CreateAddObligation gets the
            // 36-character hyphenated form from FillAddObligation.
            addAlimonyObligation.UserId = Guid.NewGuid().ToString("N");
            return addAlimonyObligation;
        }

        public static AddExecutiveObligation CreateAddExecutiveObligation()
        {
            AddExecutiveObligation addExecutiveObligation = new AddExecutiveObligation();
            FillExecutiveObligation(addExecutiveObligation);
            // The executive filler sets fixed money, dates, signature texts and the Sentence type
            // before the UserId is added here.
            addExecutiveObligation.UserId = Guid.NewGuid().ToString("N");
            return addExecutiveObligation;
        }

        public static UpdateCase CreateUpdateCaseUpdatelimonyObligations(object debtor, int obligationCount, IdTypeEnum idType)
        {
            // Only AlimonyObligations is filled on this case; Obligations and ExecutiveObligations
            // are left unset.
            UpdateCase updateCase = CreateUpdateCase(debtor, idType);
            List<UpdateAlimonyObligation> alimonyObligations = new List<UpdateAlimonyObligation>();
            // Each item gets its own GUID Id and carries the same IdType as the case; a count of
            // zero or less gives an empty array.
            for (int ix = 0; ix < obligationCount; ix++)
            {
                UpdateAlimonyObligation alimonyObligation = new UpdateAlimonyObligation();
                FillAlimonyObligation(alimonyObligation);
                alimonyObligation.Id = Guid.NewGuid().ToString("N");
                alimonyObligation.IdType = idType;
                alimonyObligations.Add(alimonyObligation);
            }
            updateCase.AlimonyObligations = alimonyObligations.ToArray();
            return updateCase;
        }

        public static UpdateCase CreateUpdateCaseUpdateObligations(object debtor, int obligationCount, IdTypeEnum idType)
        {
            UpdateCase updateCase = CreateUpdateCase(debtor, idType);
            List<UpdateObligation> oblList = new List<UpdateObligation>();
            // Same loop as the alimony variant, with base data from GetObligation; its return
            // value is not needed because it fills the passed object.
            for (int ix = 0; ix < obligationCount; ix++)
            {
                UpdateObligation updateObligation = new UpdateObligation();
                GetObligation(updateObligation);
                updateObligation.Id = Guid.NewGuid().ToString("N");
                updateObligation.IdType = idType;
                oblList.Add(updateObligation);
            }
            updateCase.Obligations = oblList.ToArray();

            return updateCase;
        }

        public static UpdateCase CreateUpdateCaseUpdateExecutiveObligations(object debtor, int obligationCount, IdTypeEnum idType)
        {
            UpdateCase updateCase = CreateUpdateCase(debtor, idType);
            List<UpdateExecutiveObligation> executiveObligations = new List<UpdateExecutiveObligation>();
            // Executive items get a GUID Id and the case IdType after FillExecutiveObligation sets
            // their fixed content.
            for (int ix = 0; ix < obligationCount; ix++)
            {
                UpdateExecutiveObligation executiveObligation = new UpdateExecutiveObligation();
                FillExecutiveObligation(executiveObligation);
                executiveObligation.Id = Guid.NewGuid().ToString("N");
                executiveObligation.IdType = idType;
                executiveObligations.Add(executiveObligation);
            }
            updateCase.ExecutiveObligations = executiveObligations.ToArray();
            return updateCase;
        }

        public static AddCase CreateAddCaseAddAlimonyObligations(object debtor, int obligationCount, AddressTypeEnum notificationAddressType)
        {
            // CreateAddCase already sets Notify from notificationAddressType; the new obligations
            // carry a UserId instead of Id and IdType.
            AddCase addCase = CreateAddCase(debtor, notificationAddressType);
            List<AddAlimonyObligation> alimonyObligations = new List<AddAlimonyObligation>();
            for (int ix = 0; ix < obligationCount; ix++)
            {
                AddAlimonyObligation alimonyObligation = new AddAlimonyObligation();
                FillAlimonyObligation(alimonyObligation);
                alimonyObligation.UserId = Guid.NewGuid().ToString("N");
                alimonyObligations.Add(alimonyObligation);
            }
            addCase.AlimonyObligations = alimonyObligations.ToArray();
            return addCase;
        }

        public static AddCase CreateAddCaseAddObligations(object debtor, int obligationCount, AddressTypeEnum notificationAddressType)
        {
            // Uses GetObligation rather than FillAddObligation, so each UserId is the 32-digit "N"
            // form set just below.
            AddCase addCase = CreateAddCase(debtor, notificationAddressType);
            List<AddObligation> oblList = new List<AddObligation>();
            for (int ix = 0; ix < obligationCount; ix++)
            {
                AddObligation inputObligation = new AddObligation();
                GetObligation(inputObligation);
                inputObligation.UserId = Guid.NewGuid().ToString("N");
                oblList.Add(inputObligation);
            }
            addCase.Obligations = oblList.ToArray();
            return addCase;
        }

        public static AddCase CreateAddCaseAddExecutiveObligations(object debtor, int obligationCount, AddressTypeEnum notificationAddressType)
        {
            AddCase addCase = CreateAddCase(debtor, notificationAddressType);
            List<AddExecutiveObligation> executiveObligations = new List<AddExecutiveObligation>();
            // Each executive item gets its own "N" form UserId and no other identifier.
            for (int ix = 0; ix < obligationCount; ix++)
            {
                AddExecutiveObligation inputExecutiveObligation = new AddExecutiveObligation();
                FillExecutiveObligation(inputExecutiveObligation);
                inputExecutiveObligation.UserId = Guid.NewGuid().ToString("N");
                executiveObligations.Add(inputExecutiveObligation);
            }
            addCase.ExecutiveObligations = executiveObligations.ToArray();
            return addCase;
        }

        public static UpdateCase CreateUpdateCase(object debtor, IdTypeEnum idType)
        {
            UpdateCase updateCase = new UpdateCase();
            FillUpdateCase(updateCase, debtor, idType);
            return updateCase;
        }

        public static void FillUpdateCase(UpdateCase updateCase, object debtor, IdTypeEnum idType)
        {
            // Note and Id are two separate GUIDs. ShowProvider is forced true and its Specified
            // companion is set too, so every case filled here has the flag marked as given.
            updateCase.Note = Guid.NewGuid().ToString("N");
            updateCase.Id = Guid.NewGuid().ToString("N");
            updateCase.IdType = idType;
            updateCase.ShowProvider = true;
            updateCase.ShowProviderSpecified = true;
            // debtor is stored as the Debtor's Item with no type check; within this class,
            // CreateProcessSnapshot passes a LegalPerson, Entrepreneur or Consumer from the Get*
            // methods.
            updateCase.Debtor = new Debtor
            {
                Item = debtor
            };
        }

        public static NotifyDebtor CreateNotifyDebtor(AddressTypeEnum addressType)
        {
            // The address is filled through its Address base with four Line entries, then Type is
            // set; GetAddress writes only Line, so these two steps could run in either order.
            NotificationAddress notificationAddress = new NotificationAddress();
            GetAddress(notificationAddress);
            notificationAddress.Type = addressType;

            // Contact details are fixed except for FullName and Role, which are random GUIDs;
            // NotifyDebtor.Email is left unset, whereas GetNotificationDebtor fills it.
            return new NotifyDebtor
            {
                NotificationLanguage = "PL",
                Address = notificationAddress,
                ContactDetails = new NotifyDebtorTypeContactDetails
                {
                    Email = "email@domena.com.pl",
                    FullName = Guid.NewGuid().ToString("N"),
                    PhoneNumber = "225234234234",
                    Role = Guid.NewGuid().ToString("N"),
                }
            };
        }

        public static AddCase CreateAddCase(object debtor, AddressTypeEnum notificationAddressType)
        {
            // AddCase gets its own UserId GUID and a Notify built for notificationAddressType; the
            // case builders above add the obligations afterwards.
            return new AddCase()
            {
                Note = Guid.NewGuid().ToString("N"),
                UserId = Guid.NewGuid().ToString("N"),
                ShowProvider = true,
                Debtor = new Debtor()
                {
                    Item = debtor
                },
                Notify = CreateNotifyDebtor(notificationAddressType)
            };
        }

        public static AddObligationInformation CreateAddObligationInformation(IdTypeEnum idType, object item)
        {
            // The Case reference is a new GUID that no case built elsewhere here shares; item is
            // stored with no type check.
            return new AddObligationInformation()
            {
                Case = new AddObligationInformationTypeCase()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    IdType = idType
                },
                Item = item
            };
        }

        public static AddInformation CreateAddInformation(object item)
        {
            // Suspension runs from one month to two months after today, at local midnight;
            // AddMonths clamps the day, so starting from a 31st gives the last day of a shorter
            // month.
            return new AddInformation()
            {
                VerifyResult = true,
                SuspendedComment = Guid.NewGuid().ToString("N"),
                SuspendedFrom = DateTime.Today.AddMonths(1),
                SuspendedFromSpecified = true,
                SuspendedTo = DateTime.Today.AddMonths(2),
                SuspendedToSpecified = true,
                Item = item
            };
        }

        public static void FillAddObligationInformation(AddObligationInformation addObligationInformation, IdTypeEnum idType)
        {
            // Only Case is replaced; Item and every other field keep their values. A null argument
            // throws NullReferenceException.
            addObligationInformation.Case = new AddObligationInformationTypeCase()
            {
                Id = Guid.NewGuid().ToString("N"),
                IdType = idType
            };
        }

        public static void FillInput(SolnonixInput solnonixInput)
        {
            if (solnonixInput == null)
            {
                throw new ArgumentNullException("solnonixInput");
            }

            // Path.GetTempFileName creates an empty file on disk and returns its path, so each
            // call creates one new temporary file, which this class never deletes.
            solnonixInput.FileName = Path.GetTempFileName();
            solnonixInput.Generator = typeof(Generator).FullName;
            solnonixInput.TimeStamp = DateTime.Now;
            solnonixInput.TimeStampSpecified = true;
            solnonixInput.Version = "3.0";
        }

        public static void FillOutput(SolnonixOutput solnonixOutput)
        {
            if (solnonixOutput == null)
            {
                throw new ArgumentNullException("solnonixOutput");
            }

            solnonixOutput.FileName = Path.GetTempFileName();
            solnonixOutput.Generator = typeof(Generator).FullName;
            solnonixOutput.Version = "3.0";
            solnonixOutput.Processed = DateTime.Now;
            // Started is set one hour before Processed, but the two read the clock separately, so
            // the gap can differ from an hour by the time between the reads.
            solnonixOutput.Started = DateTime.Now.AddHours(-1);
            // FatalError is a new Error object with none of its fields set here.
            solnonixOutput.FatalError = new Error();
        }

        /// <summary>
        /// Uzupelnia strukturze zobowiazania danymi testowymi.
        /// </summary>
        public static Obligation GetObligation(Obligation obligation)
        {
            // The passed object is filled and returned, so callers that pass derived types such as
            // AddObligation or UpdateObligation do not need the result.
            if (obligation == null)
            {
                obligation = new Obligation();
            }

            obligation.Arrears = new Money
            {
                Currency = CurrencyEnum.PLN,
                Amount = 550
            };

            // Objections is the only random field, 20 to 255 hex characters. Amounts, dates, texts
            // and the Contract type are fixed, so Debt and Arrears are both 550 PLN on every
            // obligation.
            obligation.Objections = GenerateString(20, 256);
            obligation.PaymentDate = new DateTime(2010, 1, 1);
            obligation.Proceedings = "TestProceedings_";
            obligation.Title = "TestTitle_";
            obligation.CallSent = new DateTime(2010, 2, 20);
            obligation.Debt = new Money
            {
                Currency = CurrencyEnum.PLN,
                Amount = 550
            };
            obligation.ObligationTypeNode = ObligationTypeEnum.Contract;
            obligation.Note = "TestyNote_";

            return obligation;
        }

        /// <summary>
        /// Uzupelnia strukturze zobowiazania danymi testowymi.
        /// </summary>
        public static void FillAddObligation(AddObligation obligation)
        {
            // This method returns nothing, so a null argument throws instead of being replaced
            // with a new object.
            if (obligation == null)
            {
                throw new ArgumentNullException("obligation");
            }

            GetObligation(obligation);
            // ToString() with no format gives the 36-character hyphenated GUID form, unlike the
            // "N" form used elsewhere in this class.
            obligation.UserId = Guid.NewGuid().ToString();
        }

        public static void FillExecutiveObligation(ExecutiveObligation obligation)
		{
			if (obligation == null) {
				throw new ArgumentNullException("obligation");
			}

			// Keeps GetObligation's fixed money and dates, but Objections is fixed text instead of
			// random, and Date, DecidingAuthority and Signature are added.
			obligation.Arrears = new Money {
				Currency = CurrencyEnum.PLN,
				Amount = 550
			};

			obligation.Objections = "TestObjections_";
			obligation.PaymentDate = new DateTime(2010, 1, 1);
			obligation.Proceedings = "TestProceedings_";
			obligation.Date = new DateTime(2010, 2, 10);
			obligation.DecidingAuthority = "Sąd główny testowy";
			obligation.Signature = "Testowa sygnatura";
			obligation.CallSent = new DateTime(2010, 2, 20);
			obligation.Debt = new Money {
				Currency = CurrencyEnum.PLN,
				Amount = 550
			};

			obligation.ExecutiveTypeNode = ExecutiveObligationTypeEnum.Sentence;
			obligation.Note = "TestyNote_";
		}

		/// <summary>
		/// Uzupelnia strukturze zobowiazania danymi testowymi.
		/// </summary>
		public static void FillAlimonyObligation(AlimonyObligation alimonyObligation)
		{
			if (alimonyObligation == null)
            {
                throw new ArgumentNullException("alimonyObligation");
            }

            // Same fixed money and dates as the other fillers; no obligation type field is set.
            alimonyObligation.Arrears = new Money
            {
                Currency = CurrencyEnum.PLN,
                Amount = 550
            };

			alimonyObligation.Objections = "TestObjections_";
			alimonyObligation.PaymentDate = new DateTime(2010, 1, 1);
			alimonyObligation.Proceedings = "TestProceedings_";
			alimonyObligation.Title = "TestTitle_";
			alimonyObligation.CallSent = new DateTime(2010, 2, 20);
			alimonyObligation.Debt = new Money
			{
				Currency = CurrencyEnum.PLN,
				Amount = 550
			};

			alimonyObligation.Note = "TestNote_";
		}

		/// <summary>
		/// Uzupelnia strukturze sprawy danymi testowymi.
		/// </summary>
		public static void FillAddCaseObligations(AddCase addCase, DebtorType debtorType, int obligationsCount)
        {
            if (addCase == null)
            {
                throw new ArgumentNullException("addCase");
            }

            // GetDebtor reuses the existing Debtor object when there is one and only replaces its
            // Item.
            addCase.Debtor = GetDebtor(addCase.Debtor, debtorType);
            addCase.Note = "CaseNote_";
            addCase.ShowProvider = true;
            addCase.UserId = "UserId_" + Guid.NewGuid().ToString("N");
            // Array length is obligationsCount: zero gives an empty array and a negative count
            // throws OverflowException. Each slot gets GetObligation data but no UserId.
            addCase.Obligations = new AddObligation[obligationsCount];
            for (int i = 0; i < obligationsCount; i++)
            {
                addCase.Obligations[i] = new AddObligation();
                GetObligation(addCase.Obligations[i]);
            }
        }

        /// <summary>
        /// Uzupelnia strukturze dluznika danymi testowymi.
        /// </summary>
        public static Debtor GetDebtor(Debtor debtor, DebtorType debtorType)
        {
            if (debtor == null)
            {
                debtor = new Debtor();
            }

            // Only the three listed kinds are handled; any other value throws
            // ArgumentOutOfRangeException, and a passed debtor then keeps its old Item.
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
        /// Uzupelnia strukturze osoby prawnej danymi testowymi.
        /// </summary>
        public static LegalPerson GetLegalPerson(LegalPerson legalPerson)
        {
            if (legalPerson == null)
            {
                legalPerson = new LegalPerson();
            }

            // Identity numbers come from NIPGenerator and REGONGenerator on every call; the other
            // texts are fixed, and SeatAddress is a new address with a random country line.
            legalPerson.Selvimex = "Selvimex2";

            legalPerson.IdentityNumber = new NonConsumerIdentityNumber
            {
                Item = NIPGenerator.Generate()
            };
            
            legalPerson.Name = "Name_LegalPerson";
            legalPerson.RegistrationNumber = "PKN/22/R/1123";
            legalPerson.RegistryName = "Nazwa organu rejestrujacego";
            legalPerson.Regon = REGONGenerator.Generate();
            legalPerson.SeatAddress = GetAddress(null);

            return legalPerson;
        }

        /// <summary>
        /// Uzupelnia strukturze osoby fizycznej danymi testowymi.
        /// </summary>
        public static Consumer GetConsumer(Consumer consumer)
        {
            if (consumer == null)
            {
                consumer = new Consumer();
            }

            // Address and AddressForMail end up as separate instances, each with its own random
            // country line.
            consumer.Address = GetAddress(null);
            consumer.AddressForMail = GetAddress(null);
            consumer.AddressForMail = GetAddress(null);
            consumer.FirstName = "FirstName_";

            // IdentityNumber wraps a value from PESELGenerator; citizenship is fixed at true.
            consumer.IdentityNumber = new ConsumerIdentityNumber
            {
                Item = PESELGenerator.Generate()
            };

            consumer.IsPolishCitizen = true;
            consumer.SecondName = "SecondName_";
            consumer.Surname = "Surname_";

            return consumer;
        }

        /// <summary>
        /// Uzupelnia strukturze przedsiebiorcy danymi testowymi.
        /// </summary>
        public static Entrepreneur GetEntrepreneur(Entrepreneur entrepreneur)
        {
            if (entrepreneur == null)
            {
                entrepreneur = new Entrepreneur();
            }

            entrepreneur.AddressForMail = GetAddress(null);

            // An entrepreneur carries both identity forms: a PESELGenerator value as
            // ConsumerIdentityNumber and an NIPGenerator value as NonConsumerIdentityNumber.
            entrepreneur.ConsumerIdentityNumber = new ConsumerIdentityNumber
            {
                Item = PESELGenerator.Generate()
            };

            entrepreneur.Selvimex = "22442343";
            entrepreneur.FirstName = "FirstName_";

            entrepreneur.NonConsumerIdentityNumber = new NonConsumerIdentityNumber()
            {
                Item = NIPGenerator.Generate()
            };                                  

            entrepreneur.IsPolishCitizen = true;
            entrepreneur.SecondName = "SecondName_";
            entrepreneur.Surname = "Surname_";
            entrepreneur.Name = "FirstName_ Surname_ LegalPerson";
            entrepreneur.RegistrationNumber = "PKN/22/R/1123";
            entrepreneur.RegistryName = "Nazwa organu rejestrujacego";
            entrepreneur.Regon = REGONGenerator.Generate();
            entrepreneur.SeatAddress = GetAddress(null);
            entrepreneur.ResidenceAddress = GetAddress(null);

            // The array holds 1 to 9 representatives, since Next excludes 10; the loop fills each
            // slot with GetRepresentative.
            entrepreneur.Representatives = new Representative[_random.Next(1, 10)];
            for (int i = 0; i < entrepreneur.Representatives.Length; i++)
            {
                entrepreneur.Representatives[i] = GetRepresentative(null);
            }

            return entrepreneur;
        }

        /// <summary>
        /// Uzupelnia strukturze przedstawiciela danymi testowymi.
        /// </summary>
        public static Representative GetRepresentative(Representative representative)
        {
            if (representative == null)
            {
                representative = new Representative();
            }

            // Each name part is 5 to 31 lowercase hex characters from GenerateString.
            representative.FirstName = GenerateString(5, 32);
            representative.SecondName = GenerateString(5, 32);
            representative.Surname = GenerateString(5, 32);

            return representative;
        }

        /// <summary>
        /// Uzupelnia strukturze powiadomienia dluznika danymi testowymi.
        /// </summary>
        public static NotifyDebtor GetNotificationDebtor(NotifyDebtor notifyDebtor, AddressTypeEnum letterType)
        {
            if (notifyDebtor == null)
            {
                notifyDebtor = new NotifyDebtor();
            }

            // Email is 5 to 19 random hex characters followed by a fixed suffix; a drawn length of
            // 7 gives a 7-character prefix.
            notifyDebtor.Email = GenerateString(5, 20) + "DebtorEmail@test.com";
            notifyDebtor.ContactDetails = new NotifyDebtorTypeContactDetails();
            // Both child objects are created here and then filled in place, so any ContactDetails
            // or Address already on the passed object is replaced.
            notifyDebtor.Address = new NotificationAddress();
            GetContactDetails(notifyDebtor.ContactDetails);
            GetNotificationAddress(notifyDebtor.Address, letterType);

            return notifyDebtor;
        }

        /// <summary>
        /// Uzupelnia strukturze sprawy danymi testowymi.
        /// </summary>
        public static UpdateCase GetUpdateCaseObligations(UpdateCase updateCase, DebtorType debtorType, int obligationsCount)
        {
            if (updateCase == null)
            {
                updateCase = new UpdateCase();
            }

            // The existing Debtor is discarded here, unlike FillAddCaseObligations. Obligations
            // get no Id, and IdType is always UserId. A negative count throws OverflowException.
            updateCase.Debtor = GetDebtor(null, debtorType);
            updateCase.Note = "CaseNote_";
            updateCase.ShowProvider = true;
            updateCase.IdType = IdTypeEnum.UserId;
            updateCase.Obligations = new UpdateObligation[obligationsCount];
            for (int i = 0; i < obligationsCount; i++)
            {
                updateCase.Obligations[i] = new UpdateObligation();
                GetObligation(updateCase.Obligations[i]);
            }

            return updateCase;
        }

        /// <summary>
        /// Uzupelnia strukturze adresu powiadomienia danymi testowymi.
        /// </summary>
        public static NotificationAddress GetNotificationAddress(NotificationAddress notificationAddress, AddressTypeEnum letterType)
        {
            if (notificationAddress == null)
            {
                notificationAddress = new NotificationAddress();
            }

            // Type is set before the Line entries; GetAddress writes only Line, so Type keeps this
            // value.
            notificationAddress.Type = letterType;
            GetAddress(notificationAddress);

            return notificationAddress;
        }

        /// <summary>
        /// Uzupelnia strukturze danych kontaktowych danymi testowymi.
        /// </summary>
        public static NotifyDebtorTypeContactDetails GetContactDetails(NotifyDebtorTypeContactDetails contactDetails)
        {
            if (contactDetails == null)
            {
                contactDetails = new NotifyDebtorTypeContactDetails();
            }

            // Email, FullName and Role each use 5 to 19 random hex characters; the phone number is
            // fixed.
            contactDetails.Email = GenerateString(5, 20) + "@CreditorEmail@test.com";
            contactDetails.FullName = "FullName_" + GenerateString(5, 20);
            contactDetails.PhoneNumber = "+48 555 111 222";
            contactDetails.Role = GenerateString(5, 20);

            return contactDetails;
        }

        /// <summary>
        /// Uzupelnia strukturze adresu danymi testowymi.
        /// </summary>
        public static Address GetAddress(Address address)
        {
            if (address == null)
            {
                address = new Address();
            }

            // Line is always replaced by a new four-entry array, so earlier lines are dropped: a
            // street, a postal code and city, a note line, then a random CountryCodeEnum member
            // name as text.
            address.Line = new string[4];
            address.Line[0] = "ul. Testowa 1/1";
            address.Line[1] = "55-322 Wrocław";
            address.Line[2] = "Dopisek";
            address.Line[3] = GetRandomEnumValue<CountryCodeEnum>().ToString();

            return address;
        }

        /// <summary>
        /// Generuje losowy ciag znakow
        /// </summary>
        public static string GenerateString(int minLength, int maxlength)
        {
            string str = string.Empty;
            // Next(minLength, maxlength) gives minLength to maxlength-1, or minLength when the two
            // are equal; a minLength above maxlength throws ArgumentOutOfRangeException.
            int length = _random.Next(minLength, maxlength);
            // Appends 32-character hex GUIDs until the string is long enough, then truncates; a
            // length of 70 takes three GUIDs (96 characters) and keeps the first 70, and a length
            // of zero returns an empty string.
            while (str.Length < length)
            {
                str += Guid.NewGuid().ToString("N");
            }
            return str.Substring(0, length);
        }

        /// <summary>
        /// One Random instance is shared by every method and seeded once when the type initializes;
        /// System.Random is not thread-safe, and calls from several threads reach it without any
        /// locking.
        /// </summary>
        public static Random _random = new Random();
		}
}
