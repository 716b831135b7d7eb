/*
 * Builds one debtor case order from any of several sources and writes it back out as delimited
 * lines, one line per obligation. The sources are lines of a delimited input file, service request
 * and response objects, and an internal case model. SetOrderData is called once per input line of
 * the same case, with IsSame deciding whether the next line belongs to this order. The first
 * accepted line stores the debtor data, the notification data and the raw fields, and every
 * accepted line of an add, update or suspend kind adds an obligation. The other Set methods
 * overwrite the debtor fields in one pass, clear the notification and response state, and most of
 * them also rebuild the obligation list. GetLine and GetLineForGetAllCasesOperation join the
 * debtor fields with the obligation at a given index into columns; the Obligation accessors behind
 * them share one rule: a missing list gives an empty or false value, while an index outside the
 * list raises an exception that is logged and rethrown.
 */
namespace CALRAZO.Protocols.Dormelia_2_0.Entity
{
    using CALRAZO.Protocols.Helpers;
    using CALRAZO.Protocols.Logging;
    using CALRAZO.Protocols.Protocols.Dormelia_2_0.Converters;
    using CALRAZO.Protocols.Validation;
    using SolnoNix = CALRAZO.Protocols.Solnonix_2_1.Schema;
    using Entity = CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Instances keep state between calls. The line-based path keeps flags, the first line and the
    /// accumulated obligations across SetOrderData calls. Every other Set method overwrites the
    /// debtor fields, and all of them except the CaseInType overload also replace the obligation
    /// list, so calling one after SetOrderData discards what the lines built.
    /// </summary>
    public class Order
    {
        /// <summary>
        /// Set at the start of every SetOrderData call, even for a line that is later rejected, so
        /// after several merged lines it holds the last one seen; IsSame reports duplicate warnings
        /// against it.
        /// </summary>
        public int LineNumber;
        /// <summary>
        /// Stays true until a SetOrderData call reaches its end without an early return. A rejected
        /// first line therefore leaves the order new, and the next line is again treated as the one
        /// that supplies the debtor and notification data.
        /// </summary>
        private bool _new = true;
        /// <summary>
        /// Trimmed fields of the line stored while the order was new; IsSame compares each later
        /// line against them and sets this to null once a differing line is found.
        /// </summary>
        private string[] _lineFields;
        /// <summary>
        /// Freeze and unfreeze flags of the line being processed, cleared before each line's suffix
        /// is read and copied into that line's obligation; a line that sets both is rejected.
        /// </summary>
        private bool _freeze, _unfreeze;
        /// <summary>
        /// Its upper-cased enum name becomes the first output column, followed by the flag suffix
        /// built in GetAdditionalOperationPart.
        /// </summary>
        private DormeliaOperationsEnum _operation;
        private string _orderId;
        /// <summary>
        /// Splits each custom property column into key and value, for example "KEY^value".
        /// </summary>
        private static readonly string _customPropertySeparator = "^";
        private string _debtorKind;
        private string _debtorName;
        private string _debtorNIP;
        private string _debtorREGON;
        private string _debtorSelvimex;
        private string _debtorRegistrationNumber;
        private string _debtorRegistryName;
        private Address _debtorSeatAddress;
        private string _debtorFirstName;
        private string _debtorSecondName;
        private string _debtorSurname;
        private string _debtorCitizenship;
        private Address _debtorAddress;
        private string _debtorBirthday;
        private string _debtorPESEL;
        private string _debtorDocumentType;
        private string _debtorDocumentSeries;
        private string _debtorDocumentNumber;
        /// <summary>
        /// Null until an operation needs obligations. Index-based accessors treat null as "no
        /// data", but once the list exists they reject any index past its end.
        /// </summary>
        private List<Obligation> _obligations;
        /// <summary>
        /// Notification method taken from the first line that supplies one while the order is new,
        /// stored upper-cased; every case-building Set method resets it to null.
        /// </summary>
        private string _notifyDebtor;
        /// <summary>
        /// Notification address captured while the order is new and kept for all later lines, which
        /// are only compared against it.
        /// </summary>
        private Address _notifyAddress;
        /// <summary>
        /// Filled only by SetOrderDataFromServiceResponse, from its success or fail item; every
        /// other Set method that builds a case sets these back to null.
        /// </summary>
        private string _responseSuccess;
        private string _responseErrorCode;
        private string _responseErrorMessage;

        /// <summary>
        /// Comes from the H flag on the line path and from the negated ShowProvider value on the
        /// service-input and internal-case paths; it is written back as the letter H in the flag
        /// suffix.
        /// </summary>
        public bool HideProvider { get; private set; }

        /// <summary>
        /// Order-level flag written as V in the suffix. On the line path it changes only when a
        /// line carries a suffix, so a later line without a suffix keeps the value set by an
        /// earlier one.
        /// </summary>
        public bool Verification { get; private set; } 

        /// <summary>
        /// Set only by SetAdditionalOperationsFlags and written as R in the output suffix.
        /// </summary>
        public bool ForceRemove { get; private set; } 

        /// <summary>
        /// Set only by SetAdditionalOperationsFlags and written as S in the output suffix.
        /// </summary>
        public bool SendNotification { get; private set; }

        /// <summary>
        /// Order-level not-supported items, assigned only by SetOrderDataFromCase. Together with
        /// each obligation's own list it decides the get-all-cases column layout and the
        /// description column.
        /// </summary>
        private List<Entity.NotSupportedDataEnum> NotSupportedData { get; set; } = new List<Entity.NotSupportedDataEnum>();
        /// <summary>
        /// For example, the enum value ADD gives "ADD"; GetLine appends the flag suffix to this
        /// value.
        /// </summary>
        public string Operation { get { return this._operation.ToString().ToUpper(); } }

        /// <summary>
        /// This accessor and the string accessors that follow turn null fields into empty strings,
        /// so the default output columns never carry null from debtor data.
        /// </summary>
        public string OrderId { get { return this._orderId ?? string.Empty; } }

        public string DebtorKind { get { return this._debtorKind ?? string.Empty; } }

        public string DebtorName { get { return this._debtorName ?? string.Empty; } }

        public string DebtorNip { get { return this._debtorNIP ?? string.Empty; } }

        public string DebtorRegon { get { return this._debtorREGON ?? string.Empty; } }

        public string DebtorSelvimex { get { return this._debtorSelvimex ?? string.Empty; } }

        public string DebtorRegistrationNumber { get { return this._debtorRegistrationNumber ?? string.Empty; } }

        public string DebtorRegistryName { get { return this._debtorRegistryName ?? string.Empty; } }

        /// <summary>
        /// The four seat-address accessors return empty only when no Address object exists; when
        /// one exists, its line values are passed through as they are.
        /// </summary>
        public string DebtorSeatAddress1 { get { return this._debtorSeatAddress == null ? string.Empty : this._debtorSeatAddress.Line1; } }

        public string DebtorSeatAddress2 { get { return this._debtorSeatAddress == null ? string.Empty : this._debtorSeatAddress.Line2; } }

        public string DebtorSeatAddress3 { get { return this._debtorSeatAddress == null ? string.Empty : this._debtorSeatAddress.Line3; } }

        public string DebtorSeatAddress4 { get { return this._debtorSeatAddress == null ? string.Empty : this._debtorSeatAddress.Line4; } }

        public string DebtorFirstName { get { return this._debtorFirstName ?? string.Empty; } }

        public string DebtorSecondName { get { return this._debtorSecondName ?? string.Empty; } }

        public string DebtorSurname { get { return this._debtorSurname ?? string.Empty; } }

        public string DebtorCitizenship { get { return this._debtorCitizenship ?? string.Empty; } }

        public string DebtorAddress1 { get { return this._debtorAddress == null ? string.Empty : this._debtorAddress.Line1; } }

        public string DebtorAddress2 { get { return this._debtorAddress == null ? string.Empty : this._debtorAddress.Line2; } }

        public string DebtorAddress3 { get { return this._debtorAddress == null ? string.Empty : this._debtorAddress.Line3; } }

        public string DebtorAddress4 { get { return this._debtorAddress == null ? string.Empty : this._debtorAddress.Line4; } }

        public string DebtorBirthday { get { return this._debtorBirthday ?? string.Empty; } }

        public string DebtorPesel { get { return this._debtorPESEL ?? string.Empty; } }

        public string DebtorDocumentType { get { return this._debtorDocumentType ?? string.Empty; } }

        public string DebtorDocumentSeries { get { return this._debtorDocumentSeries ?? string.Empty; } }

        public string DebtorDocumentNumber { get { return this._debtorDocumentNumber ?? string.Empty; } }

        /// <summary>
        /// Counts the obligations gathered so far. ObligationExists tells whether the list has been
        /// created at all, which on the line path happens only for the add, update, suspend and
        /// unsuspend operations.
        /// </summary>
        public int ObligationCount { get { return this._obligations.Count; } }

        public bool ObligationExists { get { return this._obligations != null; } }

        public string NotifyDebtor { get { return this._notifyDebtor ?? string.Empty; } }

        public string NotifyAddress1 { get { return this._notifyAddress == null ? string.Empty : this._notifyAddress.Line1; } }

        public string NotifyAddress2 { get { return this._notifyAddress == null ? string.Empty : this._notifyAddress.Line2; } }

        public string NotifyAddress3 { get { return this._notifyAddress == null ? string.Empty : this._notifyAddress.Line3; } }

        public string NotifyAddress4 { get { return this._notifyAddress == null ? string.Empty : this._notifyAddress.Line4; } }

        /// <summary>
        /// Creates the dictionary on its first read. SetCustomProperties writes through this
        /// property, so the backing field is allocated only when an order actually has a custom
        /// column.
        /// </summary>
        public Dictionary<string, string> NotificationCustomProperties
        {
            get
            {
                this._notificationCustomProperties = this._notificationCustomProperties ?? new Dictionary<string, string>();
                return this._notificationCustomProperties;
            }
        }

        /// <summary>
        /// A non-empty value makes ReturnSuccessChar write "S" in the result column; anything else
        /// gives "F".
        /// </summary>
        public string ResponseSuccess { get { return this._responseSuccess ?? string.Empty; } }

        public string ResponseErrorCode { get { return this._responseErrorCode ?? string.Empty; } }

        public string ResponseErrorMessage { get { return this._responseErrorMessage ?? string.Empty; } }

        /// <summary>
        /// Every catch block in the class logs through this logger; SetOrderData then turns the
        /// exception into a warning entry, while all the others rethrow it.
        /// </summary>
        private static readonly ILog _log = LogProvider.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// On the line path it is reset for each line and then set from the E flag. GetObligations
        /// sets it to true as soon as it meets an executive obligation and never clears it.
        /// ExecutiveObligationColumns reads it to decide whether the three executive columns are
        /// written.
        /// </summary>
        public bool ExecutiveObligation { get; private set; }

        /// <summary>
        /// Taken from the internal case model in SetOrderDataFromCase; it is written to the
        /// get-all-cases output only when the order has no public id.
        /// </summary>
        private string SystemId { get; set; }

        /// <summary>
        /// Applies one input line to the order. The operation code is the first three characters of
        /// OperationType, optionally followed by a caret and flag letters. Each problem is added to
        /// warnings and the method returns early without setting _new to false. Any exception is
        /// logged and turned into an error entry with 0 in its line position instead of being
        /// thrown to the caller.
        /// </summary>
        public void SetOrderData(string[] lineFields, Entity.OrderEntity orderEntity, int lineNumber, int startColumn, List<ValidationDetail> warnings)
        {
            try
            {
                // Recorded before any validation, so the line number is stored even when the line
                // is then rejected.
                LineNumber = lineNumber;

                // Trims the caller's array in place. The trimmed values are what _lineFields keeps
                // and what the custom property columns are copied from.
                for (int i = 0; i < lineFields.Length; i++)
                {
                    lineFields[i] = lineFields[i].Trim();
                }

                // Only the line applied while the order is still new is kept for IsSame
                // comparisons; later merged lines do not replace it.
                if (this._new)
                {
                    this._lineFields = lineFields;
                }

                // A code shorter than three characters cannot supply the operation prefix; the
                // Substring(0, 3) calls further down rely on this check.
                if(orderEntity.OperationType.Length < 3)
                {
                    warnings.Add(new ValidationDetail("Nieznany rodzaj operacji (Dormelia.Order.SetOrderData): " + orderEntity.OperationType.ToUpper(), lineNumber));
                    return;
                }

                // Caps the code at six characters. For example, "ADD^VE" is accepted, while
                // "ADD^VEH" at seven characters is rejected with a warning.
                if (orderEntity.OperationType.Length > 6)
                {
                    warnings.Add(new ValidationDetail(string.Format("Złe oznaczenie operacji w linii {0} (Dormelia.Order.SetOrderData): {1}", lineNumber, orderEntity.OperationType.ToUpper()), lineNumber));
                    return;
                }

                // The split is used only to see whether a non-empty part follows the first caret;
                // the flag string itself is cut from the original text.
                string[] operations = orderEntity.OperationType.Split('^');

                // The obligation flags belong to the current line, so values left from an earlier
                // merged line are cleared before this line's suffix is read; verification is the
                // whole order's.
                this._freeze = false;
                this._unfreeze = false;
                this.ExecutiveObligation = false;

                // Without a caret, the flag setters are not called at all, so HideProvider,
                // ForceRemove, SendNotification and Verification keep the values from an earlier
                // line of the same order.
                if (operations.Length > 1)
                {
                    if (!string.IsNullOrEmpty(operations[1]))
                    {
                        // The cut starts at index 3, so it includes the caret; for example,
                        // "add^v" passes "^V" to SetAdditionalOperationsFlags.
                        string specialOperations = orderEntity.OperationType.Substring(3,orderEntity.OperationType.Length - 3).ToUpperInvariant();
                        this.SetAdditionalOperationsFlags(specialOperations);
                    }
                    else
                    {
                        // A trailing caret with nothing after it, as in "ADD^", splits into "ADD"
                        // and an empty string and is reported as a malformed code.
                        warnings.Add(new ValidationDetail(string.Format("Złe oznaczenie operacji w linii {0} (Dormelia.Order.SetOrderData): {1}", lineNumber, orderEntity.OperationType.ToUpper()), lineNumber));
                        return;
                    }
                        
                }

                // Freezing and unfreezing in one line contradict each other, so the line is
                // rejected before any obligation is built from it.
                if(this._unfreeze && this._freeze)
                {
                    warnings.Add(new ValidationDetail(string.Format("Zła kombinacja operacji w linii {0} (Dormelia.Order.SetOrderData): {1}", lineNumber, orderEntity.OperationType.ToUpper()), lineNumber));
                    return;
                }

                // Upper-casing here lets lower-case codes such as "add" reach the matching case
                // labels.
                var firstThreeOperationChars = orderEntity.OperationType.Substring(0, 3).ToUpperInvariant();

                // Null or empty values are left as they are, so they match none of the debtor kind
                // codes compared below.
                var debtorKindValue = string.IsNullOrEmpty(orderEntity.InformationType) ? orderEntity.InformationType : orderEntity.InformationType.ToUpperInvariant();

                switch (firstThreeOperationChars)
                {
                    case "GAC": // GetAllCases
                        // Unlike the other cases, the converter receives the whole OperationType,
                        // including any suffix.
                        this._operation = DormeliaOperationsEnumConverter.ToDormeliaOperationsEnum(orderEntity.OperationType);
                        break;
                    case "UPO": // UpdateObligation
                    case "UPD": // UpdateCase
                    case "ADO": // AddObligation
                    case "ADD": // AddCase
                        // ADO and UPO add to or change an existing case, so their lines carry no
                        // debtor data; this flag skips the debtor kind check, the debtor copy and
                        // the notification consistency checks.
                        var isDifferentObligation = firstThreeOperationChars == "ADO" || firstThreeOperationChars == "UPO";

                        // Debtor and notification data are read only from the line applied while
                        // the order is new; lines merged later contribute only their obligation.
                        if (this._new)
                        {
                            // Case-level operations need one of the four debtor kind codes CM, LP,
                            // AL or SC; the warning text names only the first two.
                            if (debtorKindValue != "CM" && debtorKindValue != "LP" && debtorKindValue != "AL" && debtorKindValue != "SC" && !isDifferentObligation)
                            {
                                warnings.Add(new ValidationDetail(string.Format("Niepoprawne oznaczenie rodzaju dłużnika (CM lub LP): {0} w linii: {1}", orderEntity.InformationType, lineNumber), lineNumber));
                                return;
                            }

                            // Only the three-letter prefix is converted, so the flag suffix never
                            // changes which enum value is chosen.
                            this._operation = DormeliaOperationsEnumConverter.ToDormeliaOperationsEnum(orderEntity.OperationType.Substring(0, 3));
                            this._orderId = orderEntity.CaseId;

                            if (!isDifferentObligation)
                            {
                                this._debtorKind = orderEntity.InformationType;
                                // An empty citizenship defaults to "polskie". IsForeignClient
                                // treats that value as domestic, so a non-LP debtor without a
                                // citizenship needs a PESEL.
                                this._debtorCitizenship = string.IsNullOrEmpty(orderEntity.Citizenship) ? "polskie" : orderEntity.Citizenship;

                                // Worked cases: kind LP needs neither PESEL nor document; CM with
                                // citizenship "DE" needs document data but no PESEL; CM with an
                                // empty citizenship needs a PESEL but no document.
                                var requireConsumerData = this.RequireConsumerData(this._debtorKind);
                                var isDocumentRequired = this.IsDocumentRequired(this._debtorCitizenship, requireConsumerData);
                                var isPeselRequired = this.IsPeselRequired(this._debtorCitizenship, requireConsumerData);

                                // Validation runs before any debtor field is assigned, so a
                                // rejected line leaves the debtor fields as they were.
                                if (!this.IsValidDebtorData(warnings, orderEntity, lineNumber, isPeselRequired, isDocumentRequired))
                                {
                                    return;
                                }

                                this._debtorNIP = orderEntity.Nip;
                                this._debtorREGON = orderEntity.Regon;
                                this._debtorName = orderEntity.Name;
                                this._debtorSelvimex = orderEntity.Selvimex;
                                this._debtorRegistrationNumber = orderEntity.RegistrationNumber;
                                this._debtorRegistryName = orderEntity.RegistryName;

                                this._debtorSeatAddress = new Address();
                                // In the position where GetAddress passes its required value, this
                                // call passes true only when a NIP is present.
                                this._debtorSeatAddress.SetAddress(orderEntity.SeatAddress1, orderEntity.SeatAddress2, orderEntity.SeatAddress3, orderEntity.SeatAddress4, lineNumber, !string.IsNullOrEmpty(this._debtorNIP), true);

                                this._debtorFirstName = orderEntity.FirstName;
                                this._debtorSecondName = orderEntity.SecondName;
                                this._debtorSurname = orderEntity.Surname;

                                this._debtorAddress = new Address();
                                // The residence address always passes false in that same position,
                                // unlike the seat address.
                                this._debtorAddress.SetAddress(orderEntity.Address1, orderEntity.Address2, orderEntity.Address3, orderEntity.Address4, lineNumber, false, true);

                                this._debtorBirthday = orderEntity.Birthday;
                                this._debtorPESEL = orderEntity.Pesel;
                                this._debtorDocumentType = orderEntity.IdentityCardType;
                                this._debtorDocumentSeries = orderEntity.IdentityCardSeries;
                                this._debtorDocumentNumber = orderEntity.IdentityCardNumber;
                            }

                            // The first non-empty notification method wins and is stored
                            // upper-cased; on later lines IsDifferentNotifyAddress and the check
                            // below report a different value but do not apply it.
                            if (string.IsNullOrEmpty(this._notifyDebtor))
                            {
                                this._notifyDebtor = string.IsNullOrEmpty(orderEntity.NotifyDebtor) ? string.Empty : orderEntity.NotifyDebtor.ToUpperInvariant();
                            }

                            // The Address object is created once and then filled from this line's
                            // notification columns.
                            if (this._notifyAddress == null)
                            {
                                this._notifyAddress = new Address();
                            }
                            this._notifyAddress.SetAddress(orderEntity.NotifyAddress1, orderEntity.NotifyAddress2, orderEntity.NotifyAddress3, orderEntity.NotifyAddress4, lineNumber, false, true);
                        }

                        // Created on first use; ADO and UPO lines merged into the same order add
                        // their obligations to this same list.
                        if (this._obligations == null)
                        {
                            this._obligations = new List<Obligation>();
                        }

                        // Each obligation carries the freeze flags of the line it came from, not
                        // those of the order as a whole.
                        Obligation ob = new Obligation { Freeze = this._freeze, Unfreeze = this._unfreeze };

                        // The suspend date is copied onto the obligation here only when the line
                        // sets the freeze flag.
                        if (!string.IsNullOrEmpty(orderEntity.SuspendCaseObligationDate) && this._freeze)
                        {
                            ob.SuspendObligationDate = orderEntity.SuspendCaseObligationDate;
                        }

                        // An SC line that carries the E flag still takes the ordinary obligation
                        // path below, where its title has to pass date validation.
                        if (this.ExecutiveObligation && debtorKindValue != "SC")
                        {
                            if (!this.IsValidExecutiveObligationData(warnings, orderEntity, lineNumber))
                            {
                                return;
                            }

                            // Executive amounts are passed as the raw column strings, while the
                            // ordinary path converts them with Checker.GetAmount. The final two
                            // nulls fill the system-id and not-supported-data positions, which
                            // only the internal-model builder supplies.
                            ob.SetExecutiveObligation(orderEntity.Id, orderEntity.Title, orderEntity.ExecutiveObligationSignature, orderEntity.ExecutiveObligationDate, 
                                orderEntity.ExecutiveObligationDecidingAuthority, orderEntity.Debt, orderEntity.Arrears, orderEntity.Currency, orderEntity.PaymentDate, orderEntity.Objections,orderEntity.Proceedings,
                                orderEntity.Callsent, orderEntity.SuspendCaseObligationDate, this.Verification, orderEntity.NotifyDebtor, orderEntity.NotifyAddress1, orderEntity.NotifyAddress2, orderEntity.NotifyAddress3,
                                orderEntity.NotifyAddress4, null, null);
                        }
                        else
                        {
                            // Validation uses this line's debtor kind, so an SC line checks its
                            // title as a date and skips the call-sent date check.
                            if (!this.IsValidObligationData(warnings, orderEntity, lineNumber, debtorKindValue))
                            {
                                return;
                            }

                            // Debt and arrears go through Checker.GetAmount before they are
                            // stored, unlike the executive and suspend paths.
                            ob.SetObligation(orderEntity.Id, orderEntity.Title, Checker.GetAmount(orderEntity.Debt), Checker.GetAmount(orderEntity.Arrears), orderEntity.Currency, orderEntity.PaymentDate, orderEntity.Objections,
                                orderEntity.Proceedings, orderEntity.Callsent, orderEntity.SuspendCaseObligationDate, this.Verification, orderEntity.NotifyDebtor, orderEntity.NotifyAddress1, orderEntity.NotifyAddress2,
                                orderEntity.NotifyAddress3, orderEntity.NotifyAddress4, null, null);

                            // Uses the debtor kind stored from the first line. An SC obligation
                            // with a call-sent date gets only a warning, at the call-sent column,
                            // and is still added.
                            if (this.DebtorKind.ToUpper() == "SC" && !string.IsNullOrEmpty(ob.ObligationCallSent))
                            {
                                warnings.Add(new ValidationDetail("Data wysłania lub doręczenia wezwania nie jest obsługiwana dla zobowiązań z tytułu pieczy zastępczej i zostanie pominięta.", 
                                    SeverityType.Warning, lineNumber, GetColumnNumber(startColumn, ColumnTypeEnum.Callsent)));
                            }
                        }
                        // The obligation is added whatever CheckObligation records in warnings, so
                        // its findings do not block the line.
                        Checker.CheckObligation(ob, lineNumber, startColumn, warnings);
                        this._obligations.Add(ob);

                        // Compares the order-level verification flag with the flag the new
                        // obligation reports. A mismatch adds a warning at the operation-type
                        // column, naming the case or, when no case id is known, the line.
                        if (this.Verification != ob.ObligationVerification)
                        {
                            warnings.Add(new ValidationDetail(string.Format("W {0} wykryto pozycje z i bez znacznika weryfikacji. System automatycznie zaznaczył wszystkie pozycje sprawy do weryfikacji.",
                                                                                string.IsNullOrEmpty(this._orderId) ? "linii " + lineNumber : "sprawie " + this._orderId),
                                                                                SeverityType.Warning, lineNumber, GetColumnNumber(startColumn, ColumnTypeEnum.OperationType)));
                        }

                        if (!isDifferentObligation) //sprawdzamy spójność adresów powiadomienia tylko dla zlecenia dodania
                        {
                            // Compares this line's notification columns with the address kept from
                            // the first line; any one differing line triggers a warning that
                            // quotes the kept address, which remains the one used.
                            if (this.IsDifferentNotifyAddress(orderEntity))
                            {
                                warnings.Add(new ValidationDetail(string.Format("W sprawie {0} wykryto zmieniający się adres wysłania powiadomienia dłużnika, powiadomienie zostanie wysłane na adres: {1} {2} {3} {4}",
                                                                    string.IsNullOrEmpty(this._orderId) ? "linii " + lineNumber : "sprawie " + this._orderId, this._notifyAddress.Line1, this._notifyAddress.Line2,
                                                                    this._notifyAddress.Line3, this._notifyAddress.Line4), SeverityType.Warning, lineNumber, GetColumnNumber(startColumn, ColumnTypeEnum.NotifyAddress1)));
                            }
                            // Compared only when this line names a method. The warning describes
                            // the kept method: "R" selects one letter wording and any other value
                            // selects the other.
                            if (!string.IsNullOrEmpty(orderEntity.NotifyDebtor))
                            {
                                if (this._notifyDebtor != orderEntity.NotifyDebtor.ToUpperInvariant())
                                {
                                    warnings.Add(new ValidationDetail(string.Format("W sprawie {0} wykryto zmieniający się sposób powiadomienia dłużnika, powiadomienie zostanie wysłane listem: {1}",
                                                                        string.IsNullOrEmpty(this._orderId) ? "linii " + lineNumber : "sprawie " + this._orderId,
                                                                        this._notifyDebtor == "R" ? "poleconym" : "zwykłym"), SeverityType.Warning, lineNumber, GetColumnNumber(startColumn, ColumnTypeEnum.NotifyDebtor)));
                                }
                            }
                        }
                        else if(!string.IsNullOrEmpty(orderEntity.NotifyDebtor) || !string.IsNullOrEmpty(orderEntity.NotifyAddress1) || !string.IsNullOrEmpty(orderEntity.NotifyAddress2)
                                || !string.IsNullOrEmpty(orderEntity.NotifyAddress3) || !string.IsNullOrEmpty(orderEntity.NotifyAddress4))
                        {
                            // Obligation-level lines with any notification column filled get a
                            // warning at the notify-debtor column; their notification data is not
                            // stored on the order.
                            warnings.Add(new ValidationDetail("Zobowiązanie zawiera wypełniony adres powiadomienia dłużnika. Tylko zlecenie dodania umożliwia wysłanie powiadomienia. Powiadomienie nie zostanie wysłane.", SeverityType.Warning, lineNumber,
                                                                GetColumnNumber(startColumn, ColumnTypeEnum.NotifyDebtor)));
                        }

                        // Columns past the known column count hold custom properties and are read
                        // only when a notification method is set. For example, with N known
                        // columns and N+2 fields, the last two fields are copied.
                        if (!string.IsNullOrEmpty(this._notifyDebtor) && lineFields.Length > ColumnInfoCollection.Count) 
                        {
                            string[] customProperties = new string[lineFields.Length - ColumnInfoCollection.Count];
                            // Copies the trailing fields into a new array, so SetCustomProperties
                            // receives only the extra columns.
                            Array.Copy(lineFields, ColumnInfoCollection.Count, customProperties, 0, lineFields.Length - ColumnInfoCollection.Count);
                            this.SetCustomProperties(customProperties);
                        }

                        break;
 
                    case "RMO": // RemoveObligation
                    case "RMV": // RemoveCase
                        // RMO identifies its target by the obligation id column, while RMV uses
                        // the case id; neither creates debtor data or obligations.
                        var isRemoveObligation = firstThreeOperationChars == "RMO";
                        this._operation = DormeliaOperationsEnumConverter.ToDormeliaOperationsEnum(orderEntity.OperationType.Substring(0, 3));
                        this._orderId = isRemoveObligation ? orderEntity.Id : orderEntity.CaseId;
                        
                        break;

                    // Each suspend or unsuspend line replaces the obligation list with a new
                    // single-item list, so only the latest merged line's obligation remains.
                    case "USP": // UnsuspendCase
                    case "SSP": // SuspendCase
                        this._operation = DormeliaOperationsEnumConverter.ToDormeliaOperationsEnum(orderEntity.OperationType.Substring(0, 3));
                        this._orderId = orderEntity.CaseId;
                        this._obligations = new List<Obligation>();

                        Obligation obligation = new Obligation();

                        if (!string.IsNullOrEmpty(orderEntity.SuspendCaseObligationDate))
                        {
                            obligation.SuspendObligationDate = orderEntity.SuspendCaseObligationDate;
                        }

                        // The debt is checked here with false as the last argument, unlike the
                        // obligation paths; a warning rejects the line before the list gets its
                        // obligation.
                        ValidationDetail warningAm = Checker.ValidateAmount(orderEntity.Debt, lineNumber, false);

                        if (warningAm != null)
                        {
                            warnings.Add(warningAm);
                            return;
                        }

                        // In the position where the other paths pass the verification flag, this
                        // call passes whether the code has any suffix, so "SSP^H" passes true.
                        // Debt and arrears are passed raw.
                        obligation.SetObligation(orderEntity.Id, orderEntity.Title, orderEntity.Debt, orderEntity.Arrears, orderEntity.Currency, orderEntity.PaymentDate, orderEntity.Objections, orderEntity.Proceedings,
                            orderEntity.Callsent, orderEntity.SuspendCaseObligationDate, orderEntity.OperationType.Length > 3, orderEntity.NotifyDebtor, orderEntity.NotifyAddress1, orderEntity.NotifyAddress2, orderEntity.NotifyAddress3, orderEntity.NotifyAddress4, null, null);

                        this._obligations.Add(obligation);
                        break;
                    default:
                        // An unknown prefix throws; the catch below turns it into an error entry
                        // instead of passing the exception to the caller.
                        throw new InvalidOperationException("Nieznany rodzaj operacji (Dormelia.Order.SetOrderData): " + orderEntity.OperationType.Substring(0, 3).ToUpper());
                }

                // Every operation except GAC has its case id checked, including removals where the
                // stored id is an obligation id.
                if (_operation != DormeliaOperationsEnum.GAC)
                {
                    Checker.CheckCaseId(_orderId, lineNumber, startColumn, warnings);
                }

                // Reached only when no early return happened, so only a fully accepted line ends
                // the order's "new" state.
                this._new = false;
            }
            catch (Exception ex)
            {
                _log.WarnException(string.Empty, ex);
                // Unexpected exceptions surface to the caller only as this error entry, with its
                // message and 0 in the position where other calls pass the line number.
                warnings.Add(new ValidationDetail(ex.Message, SeverityType.Error, 0));
            }
        }

        /// <summary>
        /// Adds startColumn to the position ColumnInfoCollection reports for the column; for
        /// example, startColumn 2 and position 5 give 7.
        /// </summary>
        private static int GetColumnNumber(int startColumn, ColumnTypeEnum columnType)
        {
            return startColumn + ColumnInfoCollection.GetColumnOrderIteratedFromOne(columnType);
        }

        /// <summary>
        /// Fills the order from a service response. Case-level responses store the id as the order
        /// id, while obligation-level responses add a placeholder obligation carrying that id. A
        /// verification result then replaces debtor and obligation data. Success or failure is read
        /// last, because the case-building methods reset the response fields.
        /// </summary>
        public void SetOrderDataFromServiceResponse(SolnoNix.Output.ServiceResponseType response)
        {
            try
            {
                // Anything other than a simple response leaves this null and leads to an
                // ArgumentNullException, which is logged and rethrown.
                SolnoNix.Output.SimpleResponseType single = response.Item as SolnoNix.Output.SimpleResponseType;

                if (single == null)
                {
                    throw new ArgumentNullException("simpleResponseType");
                }

                Checker.CanConvert(single);

                // Prefers ID and falls back to IDProperty when ID is empty.
                var caseId = string.IsNullOrEmpty(single.ID) ? single.IDProperty : single.ID;
                this._operation = DormeliaOperationsEnumConverter.ToDormeliaOperationsEnum(response.ItemElementName);

                // There is no default case, so any other element name leaves both the order id and
                // the obligations untouched.
                switch (response.ItemElementName)
                {
                    case SolnoNix.Common.ServiceOrderChoiceType.UnsuspendCase:
                    case SolnoNix.Common.ServiceOrderChoiceType.AddCase:
                    case SolnoNix.Common.ServiceOrderChoiceType.RemoveCase:
                    case SolnoNix.Common.ServiceOrderChoiceType.SuspendCase:
                    case SolnoNix.Common.ServiceOrderChoiceType.UpdateCase:
                        this._orderId = caseId;
                        break;
                    case SolnoNix.Common.ServiceOrderChoiceType.UnsuspendCaseObligation:
                    case SolnoNix.Common.ServiceOrderChoiceType.SuspendCaseObligation:
                    case SolnoNix.Common.ServiceOrderChoiceType.AddCaseObligation:
                    case SolnoNix.Common.ServiceOrderChoiceType.UpdateCaseObligation:
                    case SolnoNix.Common.ServiceOrderChoiceType.RemoveCaseObligation:
                        // The placeholder obligation holds only the id; a verification result
                        // below replaces the whole list, placeholder included.
                        AddNewObligation(caseId);
                        break;
                }

                // Reached only when the response carries a verification payload; either a case or
                // a case obligation then overwrites what the switch above stored.
                if (single.VerifyResult != null && single.VerifyResult.Item != null)
                {
                    this.Verification = true;

                    if (single.VerifyResult.Item is SolnoNix.Output.Case)
                    {
                        this.SetorderDataFromCaseResponse(
                            single.VerifyResult.Item as SolnoNix.Output.Case,
                            this._operation,
                            true);
                    }
                    else if (single.VerifyResult.Item is SolnoNix.Output.CaseObligationOutType)
                    {
                        this.SetorderDataFromCaseObligationResponse(
                            single.VerifyResult.Item as SolnoNix.Output.CaseObligationOutType, 
                            this._operation);
                    }
                }

                // This must come after the verification block, because
                // SetorderDataFromCaseResponse and SetorderDataFromCaseObligationResponse set all
                // response fields back to null.
                if (single.Item is SolnoNix.Output.SuccessType)
                {
                    this._responseSuccess = (single.Item as SolnoNix.Output.SuccessType).Value;
                }
                else if (single.Item is SolnoNix.Output.FailType)
                {
                    var f = single.Item as SolnoNix.Output.FailType;
                    this._responseErrorCode = f.ErrorCode;
                    // Line breaks are flattened to keep the message in one output column; for
                    // example, "a\r\nb" becomes "a b".
                    this._responseErrorMessage = f.ErrorMessage.Replace("\n", " ").Replace("\r", string.Empty);
                }
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Only a GetCases item is recognised, and it only sets the operation; any other item
        /// leaves the order unchanged.
        /// </summary>
        public void SetOrderDataFromManagementInput(SolnoNix.Input.ManagementOrderType order)
        {
            if (order.Item is SolnoNix.Input.GetCasesType)
            {
                this._operation = DormeliaOperationsEnum.GAC;
            }
        }

        /// <summary>
        /// Handles add, update and remove case requests; any other item throws
        /// NotImplementedException, which is logged and rethrown. Verification is assigned after
        /// the branch, overriding the true that SetorderDataFromCaseResponse sets.
        /// </summary>
        public void SetOrderDataFromServiceInput(SolnoNix.Input.ServiceOrderType order)
        {
            try
            {
                // Cast before the branches so the final Verification assignment can read
                // VerifyResultSpecified whichever case type was matched.
                var serviceOrderBaseType = order.Item as SolnoNix.Input.ServiceOrderBaseType;

                if (order.Item is SolnoNix.Input.AddCaseType)
                {
                    this._operation = DormeliaOperationsEnum.ADD;
                    var c = order.Item as SolnoNix.Input.AddCaseType;
                    Checker.CanConvert(c.Case);
                    this.SetorderDataFromCaseResponse(c.Case, DormeliaOperationsEnum.ADD);
                    // For add requests the provider is hidden whenever ShowProvider is false.
                    this.HideProvider = !c.ShowProvider;
                }
                else if (order.Item is SolnoNix.Input.UpdateCaseType)
                {
                    this._operation = DormeliaOperationsEnum.UPD;
                    var c = order.Item as SolnoNix.Input.UpdateCaseType;
                    Checker.CanConvert(c.Case);
                    this.SetorderDataFromCaseResponse(c.Case, DormeliaOperationsEnum.UPD);
                    // For update requests ShowProvider counts only when it was specified;
                    // otherwise the provider is not hidden.
                    this.HideProvider = c.ShowProviderSpecified ? !c.ShowProvider : false;
                }
                else if (order.Item is SolnoNix.Input.RemoveCaseType)
                {
                    this._operation = DormeliaOperationsEnum.RMV;
                    var c = order.Item as SolnoNix.Input.RemoveCaseType;
                    Checker.CanConvert(c);
                    // Remove requests need only the id, preferring ID over IDProperty; no debtor
                    // data or obligations are set.
                    this._orderId = string.IsNullOrEmpty(c.ID) ? c.IDProperty : c.ID;
                }
                else
                {
                    throw new NotImplementedException("Not implemented yet!");
                }
                // Overrides the true set by SetorderDataFromCaseResponse, so the request decides
                // verification: an add request without a verify result ends with Verification
                // false.
                Verification = serviceOrderBaseType.VerifyResultSpecified;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Replaces the operation, order id and obligations from one case obligation and always
        /// sets Verification to true; the debtor fields keep whatever was stored before.
        /// </summary>
        public void SetorderDataFromCaseObligationResponse(SolnoNix.Output.CaseObligationOutType caseObligation, DormeliaOperationsEnum operation)
        {
            try
            {
                this._operation = operation;
                this.Verification = true;
                // A missing case reference gives an empty order id rather than an exception.
                this._orderId = caseObligation.Case == null ? string.Empty : caseObligation.Case.IDProperty;
                // Wraps the single item in an array so the shared builder can be used. That
                // builder may also set ExecutiveObligation or change the debtor kind to AL or SC.
                this._obligations = this.GetObligations(new object[] { caseObligation.Item });
                // Notification and response state are cleared so that only data from this response
                // is written out.
                this._notifyDebtor = null;
                this._notifyAddress = new Address();
                this._responseSuccess = null;
                this._responseErrorCode = null;
                this._responseErrorMessage = null;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Fills every debtor field from a schema case. Any debtor item that is not a legal person
        /// is read as a consumer. The obligations are rebuilt afterwards, and GetObligations can
        /// then change the debtor kind to AL or SC, so that call has to stay after the kind is set.
        /// </summary>
        public void SetorderDataFromCaseResponse(SolnoNix.Output.Case @case, DormeliaOperationsEnum operation, bool verify)
        {
            try
            {
                this._operation = operation;
                this._orderId = @case.IDProperty;
                this.Verification = verify;

                if (@case.Debtor.Item is SolnoNix.Common.LegalPersonType)
                {
                    SolnoNix.Common.LegalPersonType lp = @case.Debtor.Item as SolnoNix.Common.LegalPersonType;
                    this._debtorKind = "LP";
                    this._debtorName = lp.Name;
                    this._debtorNIP = lp.Nip;
                    this._debtorREGON = lp.Regon;
                    this._debtorSelvimex = lp.Selvimex;
                    this._debtorRegistrationNumber = lp.RegistrationNumber;
                    this._debtorRegistryName = lp.RegistryName;
                    // The seat address is built with required true for a legal person and false
                    // for a consumer.
                    this._debtorSeatAddress = this.GetAddress(lp.SeatAddress, true, false);
                    this._debtorFirstName = lp.FirstName;
                    this._debtorSecondName = lp.SecondName;
                    this._debtorSurname = lp.Surname;
                    this._debtorCitizenship = lp.Citizenship;
                    this._debtorAddress = this.GetAddress(lp.Address, false, false);
                    this._debtorBirthday = lp.Birthday.ToShortDateStringWithIgnoreDefaultDate();
                    this._debtorPESEL = lp.Pesel;
                    this._debtorDocumentType = lp.DocumentType;
                    this._debtorDocumentSeries = lp.DocumentSeries;
                    this._debtorDocumentNumber = lp.DocumentNumber;
                }
                else
                {
                    SolnoNix.Common.ConsumerType c = @case.Debtor.Item as SolnoNix.Common.ConsumerType;
                    this._debtorKind = "CM";
                    this._debtorName = c.Name;
                    this._debtorNIP = c.Nip;
                    this._debtorREGON = c.Regon;
                    this._debtorSelvimex = c.Selvimex;
                    this._debtorRegistrationNumber = c.RegistrationNumber;
                    this._debtorRegistryName = c.RegistryName;
                    this._debtorSeatAddress = this.GetAddress(c.SeatAddress, false, false);
                    this._debtorFirstName = c.FirstName;
                    this._debtorSecondName = c.SecondName;
                    this._debtorSurname = c.Surname;
                    this._debtorCitizenship = c.Citizenship;
                    this._debtorAddress = this.GetAddress(c.Address, false, false);
                    this._debtorBirthday = c.Birthday.ToShortDateStringWithIgnoreDefaultDate();
                    this._debtorPESEL = c.Pesel;
                    this._debtorDocumentType = c.DocumentType;
                    this._debtorDocumentSeries = c.DocumentSeries;
                    this._debtorDocumentNumber = c.DocumentNumber;
                }

                // Runs after _debtorKind is set, so alimony or substitute-care obligations change
                // the kind from LP or CM to AL or SC.
                this._obligations = this.GetObligations(@case.CaseObligations.Items);
                // Clears notification and response state; SetOrderDataFromServiceResponse reads
                // the response fields only after calling this method.
                this._notifyDebtor = null;
                this._notifyAddress = new Address();
                this._responseSuccess = null;
                this._responseErrorCode = null;
                this._responseErrorMessage = null;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        
        /// <summary>
        /// Fills the order from the internal case model, including its not-supported data, system
        /// id and provider visibility. The debtor is taken as a legal person when the cast succeeds
        /// and as a consumer otherwise. The obligation builder may then override the debtor kind.
        /// </summary>
        public void SetOrderDataFromCase(Entity.NegativeInformation.Case @case, DormeliaOperationsEnum operation)
        {
            try
            {
                // Replaces the order-level list of not-supported items, which decides the
                // get-all-cases column layout.
                this.NotSupportedData = @case.NotSupportedData;
                this.HideProvider = !@case.ShowProvider;
                this.SystemId = @case.SystemId;

                this._operation = operation;
                this._orderId = @case.OrderId;

                // The cast decides the debtor kind; anything that is not a legal person goes to
                // the consumer branch.
                Entity.NegativeInformation.LegalPerson lp = @case.Debtor as Entity.NegativeInformation.LegalPerson;
                if (lp != null)
                {
                    this._debtorKind = "LP";
                    this._debtorName = lp.Name;
                    this._debtorNIP = lp.Nip;
                    this._debtorREGON = lp.Regon;
                    this._debtorSelvimex = lp.Selvimex;
                    this._debtorRegistrationNumber = lp.RegistrationNumber;
                    this._debtorRegistryName = lp.RegistryName;
                    this._debtorSeatAddress = this.GetAddress(lp.SeatAddress, true, false);
                    this._debtorFirstName = lp.FirstName;
                    this._debtorSecondName = lp.SecondName;
                    this._debtorSurname = lp.Surname;
                    this._debtorCitizenship = lp.Citizenship;
                    this._debtorAddress = this.GetAddress(lp.Address, false, false);
                    this._debtorBirthday = lp.Birthday.ToShortDateStringWithIgnoreDefaultDate();
                    this._debtorPESEL = lp.Pesel;
                    this._debtorDocumentType = lp.DocumentType;
                    this._debtorDocumentSeries = lp.DocumentSeries;
                    this._debtorDocumentNumber = lp.DocumentNumber;
                }
                else
                {
                    Entity.NegativeInformation.Consumer c = @case.Debtor as Entity.NegativeInformation.Consumer;
                    this._debtorKind = "CM";
                    this._debtorName = c.Name;
                    this._debtorNIP = c.Nip;
                    this._debtorREGON = c.Regon;
                    this._debtorSelvimex = c.Selvimex;
                    this._debtorRegistrationNumber = c.RegistrationNumber;
                    this._debtorRegistryName = c.RegistryName;
                    this._debtorSeatAddress = this.GetAddress(c.SeatAddress, false, false);
                    this._debtorFirstName = c.FirstName;
                    this._debtorSecondName = c.SecondName;
                    this._debtorSurname = c.Surname;
                    this._debtorCitizenship = c.Citizenship;
                    this._debtorAddress = this.GetAddress(c.Address, false, false);
                    this._debtorBirthday = c.Birthday.ToShortDateStringWithIgnoreDefaultDate();
                    this._debtorPESEL = c.Pesel;
                    this._debtorDocumentType = c.DocumentType;
                    this._debtorDocumentSeries = c.DocumentSeries;
                    this._debtorDocumentNumber = c.DocumentNumber;
                }

                // Uses the list overload of GetObligations, which also carries each obligation's
                // system id and not-supported data.
                this._obligations = this.GetObligations(@case.Obligations);
                this._notifyDebtor = null;
                this._notifyAddress = new Address();
                this._responseErrorCode = null;
                this._responseErrorMessage = null;
                this._responseSuccess = null;
            }
            catch (Exception ex)
            {
                // On failure only the success value is cleared before rethrowing, so a partly
                // filled order cannot still report success.
                this._responseSuccess = null;
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Fills the debtor from an input case and always sets Verification to true. Unlike the
        /// other case builders it leaves the obligation list untouched and builds the consumer's
        /// address with required true.
        /// </summary>
        public void SetorderDataFromCaseResponse(SolnoNix.Common.CaseInType @case, DormeliaOperationsEnum operation)
        {
            try
            {
                this._operation = operation;
                this.Verification = true;
                // Prefers ID and falls back to IDProperty when ID is empty.
                this._orderId = string.IsNullOrEmpty(@case.ID) ? @case.IDProperty : @case.ID;

                if (@case.Debtor.Item is SolnoNix.Common.LegalPersonType)
                {
                    SolnoNix.Common.LegalPersonType lp = @case.Debtor.Item as SolnoNix.Common.LegalPersonType;
                    this._debtorKind = "LP";
                    this._debtorName = lp.Name;
                    this._debtorNIP = lp.Nip;
                    this._debtorREGON = lp.Regon;
                    this._debtorSelvimex = lp.Selvimex;
                    this._debtorRegistrationNumber = lp.RegistrationNumber;
                    this._debtorRegistryName = lp.RegistryName;
                    this._debtorSeatAddress = this.GetAddress(lp.SeatAddress, true, false);
                    this._debtorFirstName = lp.FirstName;
                    this._debtorSecondName = lp.SecondName;
                    this._debtorSurname = lp.Surname;
                    this._debtorCitizenship = lp.Citizenship;
                    this._debtorAddress = this.GetAddress(lp.Address, false, false);
                    this._debtorBirthday = lp.Birthday.ToShortDateStringWithIgnoreDefaultDate();
                    this._debtorPESEL = lp.Pesel;
                    this._debtorDocumentType = lp.DocumentType;
                    this._debtorDocumentSeries = lp.DocumentSeries;
                    this._debtorDocumentNumber = lp.DocumentNumber;
                }
                else
                {
                    SolnoNix.Common.ConsumerType c = @case.Debtor.Item as SolnoNix.Common.ConsumerType;
                    this._debtorKind = "CM";
                    this._debtorName = c.Name;
                    this._debtorNIP = c.Nip;
                    this._debtorREGON = c.Regon;
                    this._debtorSelvimex = c.Selvimex;
                    this._debtorRegistrationNumber = c.RegistrationNumber;
                    this._debtorRegistryName = c.RegistryName;
                    this._debtorSeatAddress = this.GetAddress(c.SeatAddress, false, false);
                    this._debtorFirstName = c.FirstName;
                    this._debtorSecondName = c.SecondName;
                    this._debtorSurname = c.Surname;
                    this._debtorCitizenship = c.Citizenship;
                    // Unlike the other consumer branches, the consumer's residence address is
                    // built with required true here.
                    this._debtorAddress = this.GetAddress(c.Address, true, false);
                    this._debtorBirthday = c.Birthday.ToShortDateStringWithIgnoreDefaultDate();
                    this._debtorPESEL = c.Pesel;
                    this._debtorDocumentType = c.DocumentType;
                    this._debtorDocumentSeries = c.DocumentSeries;
                    this._debtorDocumentNumber = c.DocumentNumber;
                }

                // Only notification and response state are cleared here; obligations gathered
                // earlier stay in place.
                this._notifyDebtor = null;
                this._notifyAddress = new Address();
                this._responseSuccess = null;
                this._responseErrorCode = null;
                this._responseErrorMessage = null;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Decides whether a new line repeats the stored first line closely enough to merge into
        /// this order. Compound operations, a different executive flag, a different operation or an
        /// empty field at index 2 return false at once. Otherwise fields 1 to 24 are compared; any
        /// difference returns false, and with the same case id it also records a duplicate warning.
        /// </summary>
        public bool IsSame(string[] lineFields, List<ValidationDetail> warnings)
        {
            try
            {
                // Trims the caller's array in place, just as SetOrderData does, so comparisons use
                // trimmed values.
                for (int i = 0; i < lineFields.Length; i++)
                {
                    lineFields[i] = lineFields[i].Trim();
                }

                // operationField comes from the new line and lineFieldOperationType from the
                // stored first line.
                var operationField = this.GetField(lineFields, ColumnTypeEnum.OperationType);
                var lineFieldOperationType = this.GetField(_lineFields, ColumnTypeEnum.OperationType);

                // Both codes must be at least three characters long here; a shorter code throws,
                // and the exception is logged and rethrown.
                var firstOpType = operationField.Substring(0, 3).ToUpper();
                var lastOpType = lineFieldOperationType.Substring(0, 3).ToUpper();

                // Takes everything from the first caret on, for example "ADD^EV" gives "^EV"; a
                // code with no caret gives an empty string.
                var lastSpecialOperations = lineFieldOperationType.Substring(lineFieldOperationType.IndexOf("^") == -1 ? lineFieldOperationType.Length : lineFieldOperationType.IndexOf("^"));
                var firstSpecialOperations = operationField.Substring(operationField.IndexOf("^") == -1 ? operationField.Length : operationField.IndexOf("^"));

                // Lines with these operations are never merged by this check, whichever of the two
                // lines carries them.
                var compoundOperationName = new[] { "ADO", "UPO", "RMO", "SSP", "USP" };

                if (compoundOperationName.Contains(firstOpType) || compoundOperationName.Contains(lastOpType))
                {
                    return false;
                }

                // For example, a stored "ADD^E" and a new "ADD" differ in their executive flag, so
                // they are never merged.
                if (!Entity.AdditionalOperation.GetExecutiveObligationFlag(lastSpecialOperations).Equals(Entity.AdditionalOperation.GetExecutiveObligationFlag(firstSpecialOperations)))
                {
                    return false;
                }

                if (!firstOpType.Equals(lastOpType))
                {
                    return false;
                }

                // An empty value at index 2 of the new line ends the check without a merge.
                if (lineFields[2] == null || lineFields[2].Trim() == string.Empty)
                {
                    return false;
                }

                // Worked out before the field loop because the duplicate warning needs it after
                // the loop may have cleared _lineFields.
                var theSameCase = this.GetField(lineFields, ColumnTypeEnum.CaseId).Equals(this.GetField(this._lineFields, ColumnTypeEnum.CaseId));
                var theSame = true;

                // Field 0 and fields from index 25 onwards are not compared, so lines that differ
                // only there still count as the same.
                for (int i = 1; i < 25; i++)
                {
                    if (!lineFields[i].Equals(_lineFields[i]))
                    {
                        // The stored first line is dropped as soon as a difference is found.
                        this._lineFields = null;
                        theSame = false;
                        break;
                    }
                }

                // Same case id but different fields: an add of the same case again is an error,
                // and any other operation gets a warning.
                if (!theSame & theSameCase)
                {
                    // Compares the upper-cased code with the enum name, so "add" in the file also
                    // matches.
                    if (firstOpType == DormeliaOperationsEnum.ADD.ToString())
                    {
                        warnings.Add(new ValidationDetail(string.Format("Wykryto zduplikowane dodanie sprawy z identyfikatorem {0}", this.GetField(lineFields, ColumnTypeEnum.CaseId)), SeverityType.Error, LineNumber));
                    }
                    else
                    {
                        warnings.Add(new ValidationDetail(string.Format("Wykryto zduplikowaną operację sprawy z identyfikatorem {0}", this.GetField(lineFields, ColumnTypeEnum.CaseId)), SeverityType.Warning, LineNumber));
                    }
                }

                return theSame;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Keeps values in one column by replacing the separator and the platform's
        /// Environment.NewLine sequence with spaces; for example, with separator ";" the value
        /// "a;b" becomes "a b".
        /// </summary>
        private static string ReplaceSeparatorAndNewLineOccurencesWithSpace(string value, string separator)
        {
            // Null and empty values are returned as they are; string.Join later writes null as an
            // empty column.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return value.Replace(separator, " ").Replace(Environment.NewLine, " ");
        }

        /// <summary>
        /// Maps a column kind to its index in a split line; every line passed in must have at least
        /// that many fields.
        /// </summary>
        private string GetField(string[] lineFields, ColumnTypeEnum column)
        {
            return lineFields[ColumnInfoCollection.GetColumnOrder(column)];
        }

        /// <summary>
        /// Ordinal string comparison of each of the four lines; a difference in any single line
        /// counts as a change.
        /// </summary>
        private bool IsDifferentNotifyAddress(Entity.OrderEntity orderEntity)
        {
            return this._notifyAddress.Line1 != orderEntity.NotifyAddress1 ||
                this._notifyAddress.Line2 != orderEntity.NotifyAddress2 ||
                this._notifyAddress.Line3 != orderEntity.NotifyAddress3 ||
                this._notifyAddress.Line4 != orderEntity.NotifyAddress4;
        }

        /// <summary>
        /// Recomputes all seven flags from one suffix string, so a flag missing from a later suffix
        /// is switched off rather than kept.
        /// </summary>
        internal void SetAdditionalOperationsFlags(string specialOperations)
        {
            this.Verification = Entity.AdditionalOperation.GetVerificationFlag(specialOperations);
            this._freeze = Entity.AdditionalOperation.GetFreezeFlag(specialOperations);
            this._unfreeze = Entity.AdditionalOperation.GetUnfreezFlag(specialOperations);
            this.HideProvider = Entity.AdditionalOperation.GetHideProviderFlag(specialOperations);
            this.ForceRemove = Entity.AdditionalOperation.GetForceRemoveFlag(specialOperations);
            this.ExecutiveObligation = Entity.AdditionalOperation.GetExecutiveObligationFlag(specialOperations);
            this.SendNotification = Entity.AdditionalOperation.GetSendNotificationFlag(specialOperations);
        }

        /// <summary>
        /// Backing field for NotificationCustomProperties, created only through that property's
        /// getter.
        /// </summary>
        private Dictionary<string, string> _notificationCustomProperties;

        /// <summary>
        /// Each entry is split on the caret with empty parts removed, and only entries that then
        /// have exactly two parts are kept. "Lang^pl" gives key "LANG" with value "pl", "Lang^^pl"
        /// gives the same, and "^pl" or "a^b^c" are skipped. A repeated key keeps the last value.
        /// </summary>
        private void SetCustomProperties(string[] customProperties)
        {
            if (customProperties == null || customProperties.Length == 0)
            {
                return;
            }

            foreach (var properties in customProperties)
            {
                var property = properties.Split(_customPropertySeparator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                if (property.Length == 2)
                {
                    // Keys are upper-cased, so "lang" and "LANG" from different columns end up as
                    // one entry.
                    var key = property[0].ToUpperInvariant();
                    if (this.NotificationCustomProperties.ContainsKey(key))
                    {
                        this.NotificationCustomProperties[key] = property[1];
                    }
                    else
                    {
                        this.NotificationCustomProperties.Add(key, property[1]);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the default columns, then the three executive columns when ExecutiveObligation is
        /// set, then success and message columns when results is true, all joined by the separator.
        /// </summary>
        public string GetLine(string separator, int idx, bool results)
        {
            try
            {
                // When a list exists, an index past the last obligation is rejected; when no list
                // exists, the obligation columns come out empty because every accessor returns
                // empty on a null list.
                if (this._obligations != null)
                {
                    if (idx > this._obligations.Count - 1 || idx < -1)
                    {
                        throw new ArgumentOutOfRangeException("GetLine - idx");
                    }
                }

                // Every value has already had separators and line breaks replaced, so the join
                // gives exactly one column per value.
                var columnValues = this.GetColumnValues(separator, idx, results);

                return string.Join(separator, columnValues.ToArray());
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Same index check as GetLine, but the columns follow the get-all-cases layout, which
        /// includes system ids and a not-supported-data description and has no result columns.
        /// </summary>
        public string GetLineForGetAllCasesOperation(string separator, int idx, bool results)
        {
            try
            {
                if (this._obligations != null)
                {
                    if (idx > this._obligations.Count - 1 || idx < -1)
                    {
                        throw new ArgumentOutOfRangeException("GetLine - idx");
                    }
                }

                var columnValues = this.GetColumnValuesForGetAllCasesOperation(separator, idx, results);

                return string.Join(separator, columnValues.ToArray());
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Builds the flag suffix in the fixed order E, V, R, H, S, followed by the obligation's
        /// stored input operation, and adds the caret only when something was collected. For
        /// example, an executive obligation with Verification and HideProvider set gives "^EVH",
        /// and no flags give an empty string.
        /// </summary>
        private string GetAdditionalOperationPart(int idx)
        {
            var executiveObligatoin = false;

            if (this._obligations != null)
            {
                // The E letter comes from the obligation at idx, not from the order-level
                // ExecutiveObligation flag.
                executiveObligatoin = this._obligations[idx].Executive;
            }

            string additionalOperations = executiveObligatoin ? "E" : string.Empty;
            additionalOperations += this.Verification ? "V" : string.Empty;
            additionalOperations += this.ForceRemove ? "R" : string.Empty;
            additionalOperations += this.HideProvider ? "H" : string.Empty;
            additionalOperations += this.SendNotification ? "S" : string.Empty;
            additionalOperations += this.ObligationOperation(idx);
            additionalOperations = additionalOperations.Length > 0 ? "^" + additionalOperations : string.Empty;
            return additionalOperations;
        }

        /// <summary>
        /// Appends the optional column groups to the default layout, then cleans every value, so
        /// the cleaning also covers the executive and result columns.
        /// </summary>
        private List<string> GetColumnValues(string separator, int idx, bool results)
        {
            var additionalOperations = this.GetAdditionalOperationPart(idx);
            var columnsValues = this.GetDefaultsColumnsValue(idx, additionalOperations);

            // Adds either three columns or none, so the number of columns per line depends on the
            // order-level executive flag.
            columnsValues.AddRange(this.ExecutiveObligationColumns(separator, idx));
            columnsValues.AddRange(this.ReturnSuccessChar(separator, results));
            for (int i = 0; i < columnsValues.Count; i++)
            {
                columnsValues[i] = ReplaceSeparatorAndNewLineOccurencesWithSpace(columnsValues[i], separator);
            }
            return columnsValues;
        }

        /// <summary>
        /// The full layout: operation with suffix, debtor data, the obligation at idx, then the
        /// notification method and address.
        /// </summary>
        private List<string> GetDefaultsColumnsValue(int idx, string additionalOperations)
        {
            return new List<string>
            {
                this.Operation + additionalOperations,
                this.DebtorKind,
                this.OrderId,
                this.DebtorName,
                this.DebtorNip,
                this.DebtorRegon,
                this.DebtorSelvimex,
                this.DebtorRegistrationNumber,
                this.DebtorRegistryName,
                this.DebtorSeatAddress1,
                this.DebtorSeatAddress2,
                this.DebtorSeatAddress3,
                this.DebtorSeatAddress4,
                this.DebtorFirstName,
                this.DebtorSecondName,
                this.DebtorSurname,
                this.DebtorCitizenship,
                this.DebtorAddress1,
                this.DebtorAddress2,
                this.DebtorAddress3,
                this.DebtorAddress4,
                this.DebtorBirthday,
                this.DebtorPesel,
                this.DebtorDocumentType,
                this.DebtorDocumentSeries,
                this.DebtorDocumentNumber,
                this.ObligationId(idx),
                this.ObligationTitle(idx),
                this.ObligationDebt(idx),
                this.ObligationArrears(idx),
                this.ObligationCurrency(idx),
                this.ObligationPaymentDate(idx),
                this.ObligationObjections(idx),
                this.ObligationProceedings(idx),
                this.ObligationCallSent(idx),
                this.ObligationSuspendDate(idx),
                this.NotifyDebtor,
                this.NotifyAddress1,
                this.NotifyAddress2,
                this.NotifyAddress3,
                this.NotifyAddress4
            };
        }
        /// <summary>
        /// The get-all-cases layout: either the full or the reduced column set, then the three
        /// executive columns, the order and obligation system ids, and the not-supported-data
        /// description, all cleaned at the end.
        /// </summary>
        private List<string> GetColumnValuesForGetAllCasesOperation(string separator, int idx, bool results)
        {
            var additionalOperations = this.GetAdditionalOperationPart(idx);

            // The full layout is used only when neither the order nor the obligation at idx lists
            // not-supported data; otherwise the reduced layout blanks most columns.
            List<string> columnsValues = (this.NotSupportedData == null || this.NotSupportedData.Count == 0) 
                && (this._obligations == null || this._obligations[idx].NotSupportedData?.Count == 0) 
                ? this.GetDefaultsColumnsValue(idx, additionalOperations) 
                : this.GetDefaultsColumnsForNotSupportedData(idx, additionalOperations);

            // The executive columns are always written here, whatever the ExecutiveObligation flag
            // says, unlike in GetColumnValues.
            columnsValues.AddRange(new List<string> { this.ObligationSignature(idx), this.ObligationExecutiveObligationDate(idx), this.ObligationDecidingAuthority(idx) });
            // The system id fills this column only when there is no order id: an empty OrderId
            // with SystemId "S1" gives "S1", and any order id leaves the column null, which the
            // join writes as empty.
            columnsValues.Add(string.IsNullOrEmpty(OrderId) ? SystemId : null);
            // Likewise, the obligation's system id appears only when its public obligation id is
            // empty.
            columnsValues.Add(string.IsNullOrEmpty(ObligationId(idx)) ? ObligationSystemId(idx) : null);
            columnsValues.Add(GetNotSupportedDataDescription(idx));

            for (int i = 0; i < columnsValues.Count; i++)
            {
                columnsValues[i] = ReplaceSeparatorAndNewLineOccurencesWithSpace(columnsValues[i], separator);
            }
            return columnsValues;
        }

        /// <summary>
        /// Keeps the operation, order id, NIP, PESEL and obligation id in the same positions as the
        /// full layout and sets every other column to null.
        /// </summary>
        private List<string> GetDefaultsColumnsForNotSupportedData(int idx, string additionalOperations)
        {
            return new List<string>
            {
                this.Operation + additionalOperations,
                null,
                this.OrderId,
                null,
                this.DebtorNip,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                this.DebtorPesel,
                null,
                null,
                null,
                this.ObligationId(idx),
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null
            };
        }

        /// <summary>
        /// Merges the obligation's and the order's not-supported items, removes duplicates, sorts
        /// them from the highest enum value down, and numbers the known ones. Two known items give
        /// text such as "(1) first (2) second ", with a trailing space.
        /// </summary>
        private string GetNotSupportedDataDescription(int idx)
        {
            // With no obligation list, or with null lists, the missing side counts as empty, so an
            // order with nothing not-supported gives an empty description.
            var notSupportedData = (this._obligations?[idx].NotSupportedData ?? new List<Entity.NotSupportedDataEnum>())
                    .Concat(this.NotSupportedData ?? new List<Entity.NotSupportedDataEnum>());

            string descr = "";
            var sorted = notSupportedData.Distinct().OrderByDescending(x => x).ToList();
            for (int i = 0; i < sorted.Count(); i++)
            {
                if (Entity.NotSupportedDataDefinition.NotSupportedDataDefinitions.TryGetValue(sorted[i], out string value))
                {
                    // The number is the item's position in the sorted list plus one.
                    descr += $"({i + 1}) {value} ";
                }
            }
            return descr;
        }

        /// <summary>
        /// Adds two result columns only when results is requested: "S" for a non-empty success
        /// value or "F" otherwise, followed by the error message.
        /// </summary>
        private List<string> ReturnSuccessChar(string separator, bool results)
        {
            if (results)
            {
                return new List<string> { string.IsNullOrEmpty(this.ResponseSuccess) ? "F" : "S", this.ResponseErrorMessage };
            }

            return new List<string>();
        }

        /// <summary>
        /// Depends on the order-level flag, not on the obligation at idx, so every line of an order
        /// has the same column count.
        /// </summary>
        private List<string> ExecutiveObligationColumns(string separator, int idx)
        {
            if(this.ExecutiveObligation)
            {
                return new List<string>
                    {
                        this.ObligationSignature(idx),
                        this.ObligationExecutiveObligationDate(idx),
                        this.ObligationDecidingAuthority(idx)
                    };
            }
            return new List<string> { };
        }

        /// <summary>
        /// All obligation accessors from here on share one rule: with no list they return an empty
        /// string or false, and once a list exists an index outside it throws an
        /// ArgumentOutOfRangeException that is logged and rethrown.
        /// </summary>
        public string ObligationSuspendDate(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationId - idx");
                }

                return this._obligations[idx].SuspendObligationDate;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Set only on the line path, from the line's freeze flag; every other builder leaves the
        /// obligation's default value.
        /// </summary>
        public bool ObligationFreeze(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return false;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationId - idx");
                }

                return this._obligations[idx].Freeze;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Like ObligationFreeze, this is filled only from an input line's unfreeze flag.
        /// </summary>
        public bool ObligationUnfreeze(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return false;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationId - idx");
                }

                return this._obligations[idx].Unfreeze;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// The builders pass IDProperty for case and executive obligations, while alimony and
        /// substitute-care obligations prefer ID when it is present.
        /// </summary>
        public string ObligationId(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationId - idx");
                }

                return this._obligations[idx].ObligationId;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Only the internal-model builder passes a system id; the get-all-cases output uses it
        /// when ObligationId is empty.
        /// </summary>
        public string ObligationSystemId(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationSystemId - idx");
                }

                return this._obligations[idx].SystemId;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// The builders pass Type and Title joined by a space, so "A" and "B" give "A B", or just
        /// whichever of the two is not null. Substitute-care obligations pass the AsFor date
        /// instead, as "yyyy-MM-dd" or null.
        /// </summary>
        public string ObligationTitle(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationTitle - idx");
                }

                return this._obligations[idx].ObligationTitle;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// The line path passes the amount converted by Checker.GetAmount for ordinary obligations
        /// and the raw text otherwise; the schema builders pass Amount.ToString(), or null when
        /// there is no debt.
        /// </summary>
        public string ObligationDebt(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationDebt - idx");
                }

                return this._obligations[idx].ObligationDebt;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Executive signatures reach an obligation only through SetExecutiveObligation.
        /// </summary>
        public string ObligationSignature(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationSignature - idx");
                }

                return this._obligations[idx].Signature;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Like the signature, this value is supplied only to executive obligations.
        /// </summary>
        public string ObligationDecidingAuthority(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationDecidingAuthority - idx");
                }

                return this._obligations[idx].DecidingAuthority;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Schema executive obligations pass this date as "yyyy-MM-dd", while the internal model
        /// passes it through the short-date helper.
        /// </summary>
        public string ObligationExecutiveObligationDate(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationExecutiveObligationDate - idx");
                }

                return this._obligations[idx].ExecutiveObligationDate;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }


        /// <summary>
        /// Schema builders always take the arrears amount and currency from the Arrears object,
        /// unlike the debt, which may be null.
        /// </summary>
        public string ObligationArrears(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationArrears - idx");
                }

                return this._obligations[idx].ObligationArrears;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// In the schema paths the currency comes from the Arrears object.
        /// </summary>
        public string ObligationCurrency(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationCurrency - idx");
                }

                return this._obligations[idx].ObligationCurrency;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Schema-built obligations pass this date as "yyyy-MM-dd", while internal-model
        /// obligations pass it through the short-date helper.
        /// </summary>
        public string ObligationPaymentDate(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationPaymentDate - idx");
                }

                return this._obligations[idx].ObligationPaymentDate;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the input operation stored on the obligation in the "#DormeliaInputOperation"
        /// property, appended to the flag suffix; empty when there is none.
        /// </summary>
        public string ObligationOperation(int idx)
        {
            // Stays empty when the obligation has no stored operation, so the flag suffix then
            // ends with the flag letters.
            var result = string.Empty;
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationObjections - idx");
                }

                // A null or empty stored operation falls through to the empty result rather than
                // being returned.
                if (!string.IsNullOrEmpty(this._obligations[idx].Operation))
                {
                    return this._obligations[idx].Operation;
                }
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }

            return result;
        }

        /// <summary>
        /// The builders pass objections through unchanged from the source.
        /// </summary>
        public string ObligationObjections(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationObjections - idx");
                }

                return this._obligations[idx].ObligationObjections;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// The builders pass proceedings through unchanged from the source.
        /// </summary>
        public string ObligationProceedings(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationProceedings - idx");
                }

                return this._obligations[idx].ObligationProceedings;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Substitute-care obligations from the schema pass null here, and input lines of that kind
        /// get a warning that the date is skipped.
        /// </summary>
        public string ObligationCallSent(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationCallSent - idx");
                }

                return this._obligations[idx].ObligationCallSent;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Obligations from input lines receive the order's verification flag as it stood when the
        /// line was applied; every schema and internal-model builder passes false.
        /// </summary>
        public bool ObligationVerification(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return false;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationVerification - idx");
                }

                return this._obligations[idx].ObligationVerification;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Obligations from input lines receive the line's notification method; the schema and
        /// internal-model builders pass empty strings.
        /// </summary>
        public string ObligationNotifyKind(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationNotifyKind - idx");
                }

                return this._obligations[idx].ObligationNotifyKind;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// The four notification address accessors follow the same pattern: input lines supply
        /// their own notification columns, and the other builders pass empty strings.
        /// </summary>
        public string ObligationNotifyAddress1(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationNotifyAddress1 - idx");
                }

                return this._obligations[idx].ObligationNotifyAddress1;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        public string ObligationNotifyAddress2(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationNotifyAddress2 - idx");
                }

                return this._obligations[idx].ObligationNotifyAddress2;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        public string ObligationNotifyAddress3(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationNotifyAddress3 - idx");
                }

                return this._obligations[idx].ObligationNotifyAddress3;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        public string ObligationNotifyAddress4(int idx)
        {
            try
            {
                if (this._obligations == null)
                {
                    return string.Empty;
                }

                if (idx < 0 || idx > this._obligations.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("ObligationNotifyAddress4 - idx");
                }

                return this._obligations[idx].ObligationNotifyAddress4;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Copies the input-operation property onto the obligation, and GetAdditionalOperationPart
        /// later appends it to the flag suffix; a null properties array leaves the obligation
        /// unchanged.
        /// </summary>
        private void GetOperationFromObligationProperty(SolnoNix.Common.PropertiesTypeProperty[] properties, Obligation ob)
        {
            if (properties == null)
            {
                return;
            }

            // When the property appears more than once, the last value wins.
            foreach (SolnoNix.Common.PropertiesTypeProperty property in properties.Where(property => property.Name == "#DormeliaInputOperation"))
            {
                ob.Operation = property.Value;
            }
        }

        /// <summary>
        /// Builds obligations from the schema choice items, treating an empty array as an error.
        /// Executive items also set ExecutiveObligation; alimony and substitute-care items change
        /// the debtor kind to AL or SC, and a later item overrides an earlier one. Items of any
        /// other type produce no obligation.
        /// </summary>
        private List<Obligation> GetObligations(object[] obligations)
        {
            try
            {
                var obligationList = new List<Obligation>();

                // An empty array throws ArgumentException, which is logged and rethrown here and
                // again by the calling Set method.
                if (obligations.Length == 0)
                {
                    throw new ArgumentException("Obligations should not be 0.");
                }

                foreach (var ob in obligations)
                {
                    Obligation o = new Obligation();
                    SolnoNix.Common.PropertiesTypeProperty[] properties = null;

                    if (ob is SolnoNix.Common.CaseObligationsTypeExecutiveObligation)
                    {
                        SolnoNix.Common.CaseObligationsTypeExecutiveObligation eo = ob as SolnoNix.Common.CaseObligationsTypeExecutiveObligation;
                        // All obligations built here pass false for verification and empty
                        // notification data; dates are written as "yyyy-MM-dd" and a missing debt
                        // becomes null.
                        o.SetExecutiveObligation(eo.IDProperty, eo.ExecutiveType, eo.Signature, eo.ExecutiveObligationDate.ToString("yyyy-MM-dd"), eo.DecidingAuthority, eo.Debt != null ? eo.Debt.Amount.ToString() : null,
                            eo.Arrears.Amount.ToString(), eo.Arrears.Currency, eo.PaymentDate.ToString("yyyy-MM-dd"), eo.Objections, eo.Proceedings, eo.CallSent.ToString("yyyy-MM-dd"), 
                            eo.SuspendedTo.ToShortDateStringWithIgnoreDefaultDate(), false, string.Empty, string.Empty, string.Empty, string.Empty, 
                            string.Empty, null, null);
                        obligationList.Add(o);
                        properties = eo.Properties;

                        // Stays true for the rest of the order, even when executive items are
                        // mixed with ordinary ones.
                        this.ExecutiveObligation = true;
                    }
                    else if (ob is SolnoNix.Common.CaseObligationsTypeCaseObligation)
                    {
                        SolnoNix.Common.CaseObligationsTypeCaseObligation co = ob as SolnoNix.Common.CaseObligationsTypeCaseObligation;
                        // The title argument joins Type and Title, so Type "A" with Title "B"
                        // gives "A B", and a missing part leaves the other alone.
                        o.SetObligation(co.IDProperty, co.Title == null ? co.Type : (co.Type == null ? co.Title : co.Type + " " + co.Title), co.Debt != null ? co.Debt.Amount.ToString() : null, co.Arrears.Amount.ToString(), co.Arrears.Currency, 
                            co.PaymentDate.ToString("yyyy-MM-dd"), co.Objections, co.Proceedings, co.CallSent.ToString("yyyy-MM-dd"), 
                            co.SuspendedTo.ToShortDateStringWithIgnoreDefaultDate(), false, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, null, null);
                        obligationList.Add(o);
                        properties = co.Properties;
                    }
                    else if (ob is SolnoNix.Common.CaseObligationsTypeAlimonyObligation)
                    {
                        SolnoNix.Common.CaseObligationsTypeAlimonyObligation co = ob as SolnoNix.Common.CaseObligationsTypeAlimonyObligation;
                        o.SetObligation(string.IsNullOrEmpty(co.ID) ? co.IDProperty : co.ID, co.Title, co.Debt != null ? co.Debt.Amount.ToString() : null, co.Arrears.Amount.ToString(), co.Arrears.Currency, 
                            co.PaymentDate.ToString("yyyy-MM-dd"), co.Objections, co.Proceedings, co.CallSent.ToString("yyyy-MM-dd"), 
                            co.SuspendedTo.ToShortDateStringWithIgnoreDefaultDate(), false, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, null, null);
                        obligationList.Add(o);
                        properties = co.Properties;
                        // Overrides the debtor kind set by the calling method; a later
                        // substitute-care item would in turn override this.
                        this._debtorKind = "AL";
                    }
                    else if (ob is SolnoNix.Common.CaseObligationsTypeSubstituteCareObligation)
                    {
                        SolnoNix.Common.CaseObligationsTypeSubstituteCareObligation co = ob as SolnoNix.Common.CaseObligationsTypeSubstituteCareObligation;
                        // Substitute-care items pass the AsFor date in the title position, or null
                        // when it is not specified, and pass null for the call-sent date.
                        o.SetObligation(string.IsNullOrEmpty(co.ID) ? co.IDProperty : co.ID, co.AsForSpecified ? co.AsFor.ToString("yyyy-MM-dd") : null, co.Debt != null ? co.Debt.Amount.ToString() : null, 
                            co.Arrears.Amount.ToString(), co.Arrears.Currency, co.PaymentDate.ToString("yyyy-MM-dd"), co.Objections, co.Proceedings, null, 
                            co.SuspendedTo.ToShortDateStringWithIgnoreDefaultDate(), false, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, null, null);
                        obligationList.Add(o);
                        properties = co.Properties;
                        this._debtorKind = "SC";
                    }

                    // Runs for every item; for an item of unknown type the properties are null and
                    // the lookup does nothing.
                    this.GetOperationFromObligationProperty(properties, o);
                }

                return obligationList;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// The internal-model counterpart: every item produces an obligation, executive ones set
        /// ExecutiveObligation, and each obligation carries its system id and not-supported data.
        /// Exceptions here are not logged locally but reach the caller's catch block.
        /// </summary>
        private List<Obligation> GetObligations(List<Entity.NegativeInformation.Obligation> obligations)
        {
            var obligationList = new List<Obligation>();

            // An empty list throws ArgumentException before anything is changed.
            if (obligations.Count == 0)
            {
                throw new ArgumentException("Obligations should not be 0.");
            }

            foreach (var ob in obligations)
            {
                Obligation o = new Obligation();
                               
                // Executive obligations are recognised by a successful cast; all other items go
                // through SetObligation.
                Entity.NegativeInformation.ExecutiveObligation eo = ob as Entity.NegativeInformation.ExecutiveObligation;
                if (eo != null)
                {
                    o.SetExecutiveObligation(ob.IDProperty, eo.ExecutiveType, eo.Signature, eo.ExecutiveObligationDate.ToShortDateStringWithIgnoreDefaultDate(), eo.DecidingAuthority, 
                        ob.Debt != null ? ob.Debt.Amount.ToString() : null, ob.Arrears.Amount.ToString(), ob.Arrears.Currency, ob.PaymentDate.ToShortDateStringWithIgnoreDefaultDate(), 
                        ob.Objections, ob.Proceedings, ob.CallSent.ToShortDateStringWithIgnoreDefaultDate(), 
                        ob.SuspendedTo.ToShortDateStringWithIgnoreDefaultDate(), false, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, ob.SystemId, ob.NotSupportedData);
                    this.ExecutiveObligation = true;
                }
                else
                {
                    // The title joins Type and Title in the same way as the schema builder.
                    o.SetObligation(ob.IDProperty, ob.Title == null ? ob.Type : (ob.Type == null ? ob.Title : ob.Type + " " + ob.Title), ob.Debt != null ? ob.Debt.Amount.ToString() : null, ob.Arrears.Amount.ToString(), ob.Arrears.Currency, 
                        ob.PaymentDate.ToShortDateStringWithIgnoreDefaultDate(), ob.Objections, ob.Proceedings, ob.CallSent.ToShortDateStringWithIgnoreDefaultDate(), 
                        ob.SuspendedTo.ToShortDateStringWithIgnoreDefaultDate(), false, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, ob.SystemId, ob.NotSupportedData);
                }

                // Kind overrides run after the obligation is built, so in a mixed list the last
                // alimony or substitute-care item decides the debtor kind.
                if (ob is Entity.NegativeInformation.AlimonyObligation)
                {
                    this._debtorKind = "AL";
                }

                if (ob is Entity.NegativeInformation.SubstituteCareObligation)
                {
                    this._debtorKind = "SC";
                }

                obligationList.Add(o);
            }

            return obligationList;
        }
        /// <summary>
        /// Converts a schema address into up to four lines. Explicit lines take priority and any
        /// beyond the fourth are ignored. Otherwise the lines are composed from street, city,
        /// building, postal and country fields. A null address gives an empty Address on which
        /// SetAddress is never called.
        /// </summary>
        private Address GetAddress(SolnoNix.Common.AddressType addr, bool required, bool verify)
        {
            try
            {
                Address a = new Address();

                // A null source gives an Address object with no lines set, which the output
                // accessors pass through as they are.
                if (addr != null)
                {
                    var lineCount = addr.Lines.Count;

                    // With explicit lines, missing second to fourth lines become empty strings; -1
                    // is passed where the line path passes the input line number.
                    if (lineCount > 0)
                    {
                        a.SetAddress(
                            addr.Lines[0],
                            lineCount >= 2 ? addr.Lines[1] : string.Empty,
                            lineCount >= 3 ? addr.Lines[2] : string.Empty,
                            lineCount >= 4 ? addr.Lines[3] : string.Empty,
                            -1, required, verify);
                        return a;
                    }
                    else
                    {
                        // One pass collapses each double space; for example, prefix "ul.", street
                        // "Long", an empty postfix, city "X", building "5" and flat "2" format as
                        // "ul. Long  X 5/2" and become "ul. Long X 5/2".
                        var line1 = string.Format("{0} {1} {2} {3} {4}{5}",
                                addr.StreetPrefix,
                                addr.Street,
                                addr.StreetPostfix,
                                string.IsNullOrEmpty(addr.City) ? string.Empty : addr.City,
                                addr.Building,
                                string.IsNullOrEmpty(addr.Flat) ? string.Empty : "/" + addr.Flat).Replace("  ", " ");

                        // The second line is the postal code and post office separated by a space.
                        var line2 = string.Format("{0} {1}", addr.ZipCode, addr.Post).Replace("  ", " ");

                        // The third line is the country or empty, and the fourth is always empty.
                        var line3 = string.IsNullOrEmpty(addr.Country) ? string.Empty : addr.Country;
                        a.SetAddress(line1, line2, line3, string.Empty, -1, required, verify);
                    }

                }

                return a;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Same conversion as the schema overload, for the internal address model.
        /// </summary>
        private Address GetAddress(Entity.NegativeInformation.Address dormeliaAddress, bool required, bool verify)
        {
            try
            {
                Address a = new Address();

                if (dormeliaAddress != null)
                {
                    // A null Lines collection gives a null count, and a null count fails the
                    // comparison below, so the structured fields are used.
                    var lineCount = dormeliaAddress.Lines?.Count;
                    
                    if (lineCount > 0)
                    {
                        a.SetAddress(
                            dormeliaAddress.Lines[0],
                            lineCount >= 2 ? dormeliaAddress.Lines[1] : string.Empty,
                            lineCount >= 3 ? dormeliaAddress.Lines[2] : string.Empty,
                            lineCount >= 4 ? dormeliaAddress.Lines[3] : string.Empty,
                            -1, required, verify);
                        return a;
                    }
                    else
                    {
                        var line1 = string.Format("{0} {1} {2} {3} {4}{5}",
                                dormeliaAddress.StreetPrefix,
                                dormeliaAddress.Street,
                                dormeliaAddress.StreetPostfix,
                                string.IsNullOrEmpty(dormeliaAddress.City) ? string.Empty : dormeliaAddress.City,
                                dormeliaAddress.Building,
                                string.IsNullOrEmpty(dormeliaAddress.Flat) ? string.Empty : "/" + dormeliaAddress.Flat).Replace("  ", " ");

                        var line2 = string.Format("{0} {1}", dormeliaAddress.ZipCode, dormeliaAddress.Post).Replace("  ", " ");

                        var line3 = string.IsNullOrEmpty(dormeliaAddress.Country) ? string.Empty : dormeliaAddress.Country;
                        a.SetAddress(line1, line2, line3, string.Empty, -1, required, verify);
                    }

                }

                return a;
            }
            catch (Exception ex)
            {
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds an obligation that carries only its id, creating the list when needed;
        /// SetOrderDataFromServiceResponse uses it for obligation-level responses.
        /// </summary>
        private void AddNewObligation(string obligationId)
        {
            var o = new Obligation();
            o.SetObligation(obligationId, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, null, null);

            if (this._obligations == null)
            {
                this._obligations = new List<Obligation>();
            }

            this._obligations.Add(o);
        }

        /// <summary>
        /// Every kind except LP counts as consumer-like, so AL and SC debtors also get the PESEL
        /// and document checks. It is reached only after the kind check in SetOrderData, so the
        /// kind is never null here.
        /// </summary>
        private bool RequireConsumerData(string debtorKind)
        {
            return debtorKind.ToUpperInvariant() != "LP";
        }
        /// <summary>
        /// A PESEL is required only for a consumer-like debtor who is not foreign; for example, CM
        /// with "POLSKA" gives true.
        /// </summary>
        private bool IsPeselRequired(string debtorCitizenship, bool requireConsumerData)
        {
            if(!requireConsumerData)
            {
                return false;
            }

            return !this.IsForeignClient(debtorCitizenship);
        }
        
        /// <summary>
        /// The mirror of IsPeselRequired: document fields are required only for a consumer-like
        /// foreign debtor, for example CM with "DE".
        /// </summary>
        private bool IsDocumentRequired(string debtorCitizenship, bool requireConsumerData)
        {
            if (!requireConsumerData)
            {
                return false;
            }

            return this.IsForeignClient(debtorCitizenship);
        }

        /// <summary>
        /// Upper-cases the citizenship and looks it up among the domestic spellings; an empty value
        /// is in that list, so it counts as domestic.
        /// </summary>
        private bool IsForeignClient(string debtorCitizenship)
        {
            var polishDebtor = new[] { "POLSKIE", "POLAND", "POLSKA", "PL", string.Empty };
            return !polishDebtor.Contains(debtorCitizenship.ToUpper());
        }

        /// <summary>
        /// Checks the ordinary obligation columns in a fixed order and stops at the first problem,
        /// adding its entry to warnings and returning false. Substitute-care lines first need a
        /// date in the title column, and call-sent dates are checked for every kind except AL and
        /// SC.
        /// </summary>
        private bool IsValidObligationData(List<ValidationDetail> warnings, Entity.OrderEntity orderEntity, int lineNumber, string debtorType)
        {
            if (debtorType == "SC")
            {
                var titleWarning = Checker.ValidateDate(orderEntity.Title, lineNumber, false);

                if (titleWarning != null)
                {
                    warnings.Add(titleWarning);
                    return false;
                }
            }

            // The last argument is true only when a debt value is present, so an empty debt passes
            // this check.
            var debtWarning = Checker.ValidateAmount(orderEntity.Debt, lineNumber, !string.IsNullOrEmpty(orderEntity.Debt));

            if (debtWarning != null)
            {
                warnings.Add(debtWarning);
                return false;
            }

            var arrearsWarning = Checker.ValidateAmount(orderEntity.Arrears, lineNumber, true);

            if (arrearsWarning != null)
            {
                warnings.Add(arrearsWarning);
                return false;
            }

            var currencyWarning = Checker.ValidateCurrency(orderEntity.Currency, lineNumber, true);

            if (currencyWarning != null)
            {
                warnings.Add(currencyWarning);
                return false;
            }

            var paymentDateWarning = Checker.ValidateDate(orderEntity.PaymentDate, lineNumber, true);

            if (paymentDateWarning != null)
            {
                warnings.Add(paymentDateWarning);
                return false;
            }

            // Alimony and substitute-care obligations skip the call-sent date check altogether.
            if (debtorType != "AL" && debtorType != "SC")
            {
                var callSentWarning = Checker.ValidateDate(orderEntity.Callsent, lineNumber, true);
                if (callSentWarning != null)
                {
                    warnings.Add(callSentWarning);
                    return false;
                }
            }

            // The suspend date is checked with the line's freeze flag, so it is validated more
            // strictly only on lines that freeze.
            var suspendDateWarning = Checker.ValidateDate(orderEntity.SuspendCaseObligationDate, lineNumber, this._freeze);
            if (suspendDateWarning != null)
            {
                warnings.Add(suspendDateWarning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The executive counterpart of IsValidObligationData, stopping at the first problem. The
        /// executive date comes first, and the call-sent date is checked with true for every kind
        /// except AL.
        /// </summary>
        private bool IsValidExecutiveObligationData(List<ValidationDetail> warnings, Entity.OrderEntity orderEntity, int lineNumber)
        {
            // SetOrderData calls this only when ExecutiveObligation is set, so the flag passed
            // here is true on that path.
            var executiveDateWarning = Checker.ValidateDate(orderEntity.ExecutiveObligationDate, lineNumber, this.ExecutiveObligation);

            if (executiveDateWarning != null)
            {
                warnings.Add(executiveDateWarning);
                return false;
            }

            var debtWarning = Checker.ValidateAmount(orderEntity.Debt, lineNumber, !string.IsNullOrEmpty(orderEntity.Debt));

            if (debtWarning != null)
            {
                warnings.Add(debtWarning);
                return false;
            }

            var arrearsWarning = Checker.ValidateAmount(orderEntity.Arrears, lineNumber, true);

            if (arrearsWarning != null)
            {
                warnings.Add(arrearsWarning);
                return false;
            }

            var currencyWarning = Checker.ValidateCurrency(orderEntity.Currency, lineNumber, true);
            if (currencyWarning != null)
            {
                warnings.Add(currencyWarning);
                return false;
            }

            var paymentDateWarning = Checker.ValidateDate(orderEntity.PaymentDate, lineNumber, true);
            if (paymentDateWarning != null)
            {
                warnings.Add(paymentDateWarning);
                return false;
            }

            // Unlike the ordinary path, substitute-care lines keep the call-sent check with true
            // here; only AL is exempt.
            var callSentWarning = Checker.ValidateDate(orderEntity.Callsent, lineNumber, orderEntity.InformationType.ToUpper() != "AL");
            if (callSentWarning != null)
            {
                warnings.Add(callSentWarning);
                return false;
            }

            var suspendDateWarning = Checker.ValidateDate(orderEntity.SuspendCaseObligationDate, lineNumber, this._freeze);
            if (suspendDateWarning != null)
            {
                warnings.Add(suspendDateWarning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the debtor columns in order: NIP, REGON, birthday, PESEL and the three
        /// document fields. It stops at the first warning and adds only that one. NIP, REGON and
        /// birthday are checked with true only when present, while the PESEL and document checks
        /// use the flags worked out from kind and citizenship.
        /// </summary>
        private bool IsValidDebtorData(List<ValidationDetail> warnings, Entity.OrderEntity orderEntity, int lineNumber, bool isPeselRequired, bool isDocumentRequired)
        {
            // Passes true only when a NIP is present, so an empty NIP does not stop the line here.
            var warning = Checker.ValidateNip(orderEntity.Nip, lineNumber, !string.IsNullOrEmpty(orderEntity.Nip));

            if (warning != null)
            {
                warnings.Add(warning);
                return false;
            }

            warning = Checker.ValidateRegon(orderEntity.Regon, lineNumber, !string.IsNullOrEmpty(orderEntity.Regon));

            if (warning != null)
            {
                warnings.Add(warning);
                return false;
            }

            warning = Checker.ValidateDate(orderEntity.Birthday, lineNumber, !string.IsNullOrEmpty(orderEntity.Birthday) && orderEntity.Birthday.Length > 0);

            if (warning != null)
            {
                warnings.Add(warning);
                return false;
            }

            // isPeselRequired is false for LP and for foreign consumer-like debtors.
            warning = Checker.ValidatePesel(orderEntity.Pesel, lineNumber, isPeselRequired);

            if (warning != null)
            {
                warnings.Add(warning);
                return false;
            }

            // The type, series and number checks all use the same isDocumentRequired value.
            warning = Checker.ValidateDocumentType(orderEntity.IdentityCardType, lineNumber, isDocumentRequired);

            if (warning != null)
            {
                warnings.Add(warning);
                return false;
            }

            warning = Checker.ValidateDocumentSeries(orderEntity.IdentityCardSeries, lineNumber, isDocumentRequired);

            if (warning != null)
            {
                warnings.Add(warning);
                return false;
            }

            warning = Checker.ValidateDocumentNumber(orderEntity.IdentityCardNumber, lineNumber, isDocumentRequired);

            if (warning != null)
            {
                warnings.Add(warning);
                return false;
            }

            return true;
        }
    }
}
