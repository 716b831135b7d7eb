/*
 * Holds one obligation's values as raw strings. SetObligation fills them in one call; for
 * executive obligations, SetExecutiveObligation does the same and also sets Executive, Signature,
 * ExecutiveObligationDate and DecidingAuthority. Most string properties read a backing field and
 * return an empty string when that field is null, so readers never see null from them. Debt and
 * arrears have SystemValues.DecimalSeparator replaced with a dot when they are stored. Both
 * setters log any exception through a shared class logger and rethrow it.
 */
using System;
using System.Collections.Generic;
using CALRAZO.Protocols.Logging;
using CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity;

namespace CALRAZO.Protocols.Dormelia_2_0.Entity
{
    public class Obligation
    {
        #region Private Fields

        /// <summary>
        /// Logger keyed by this class's type, found through reflection once when the type is
        /// initialized.
        /// </summary>
        private static readonly ILog _log = LogProvider
           .GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private string _obligationId;
        private string _obligationTitle;
        private string _obligationDebt;
        private string _obligationArrears;
        private string _obligationCurrency;
        private string _obligationPaymentDate;
        private string _obligationObjections;
        private string _obligationProceedings;
        private string _obligationCallSent;
        private string _obligationNotifyKind;
        private string _obligationNotifyAddress1;
        private string _obligationNotifyAddress2;
        private string _obligationNotifyAddress3;
        private string _obligationNotifyAddress4;
        private string _suspendObligationDate;

        #endregion

        #region public properties

        /// <summary>
        /// Each getter of this kind turns a null field, including one never set, into an empty
        /// string; the fields themselves may still hold null.
        /// </summary>
        public string ObligationId => _obligationId ?? string.Empty;

        public string ObligationTitle => _obligationTitle ?? string.Empty;

        public string ObligationDebt => _obligationDebt ?? string.Empty;

        public string ObligationArrears => _obligationArrears ?? string.Empty;

        public string ObligationCurrency => _obligationCurrency ?? string.Empty;

        public string ObligationPaymentDate => _obligationPaymentDate ?? string.Empty;

        public string ObligationObjections => _obligationObjections ?? string.Empty;

        public string ObligationProceedings => _obligationProceedings ?? string.Empty;

        public string ObligationCallSent => _obligationCallSent ?? string.Empty;

        /// <summary>
        /// Set only by the two setter methods; defaults to false.
        /// </summary>
        public bool ObligationVerification { get; private set; }

        public string ObligationNotifyKind => _obligationNotifyKind ?? string.Empty;

        public string ObligationNotifyAddress1 => _obligationNotifyAddress1 ?? string.Empty;

        public string ObligationNotifyAddress2 => _obligationNotifyAddress2 ?? string.Empty;

        public string ObligationNotifyAddress3 => _obligationNotifyAddress3 ?? string.Empty;

        public string ObligationNotifyAddress4 => _obligationNotifyAddress4 ?? string.Empty;

        /// <summary>
        /// Starts as an empty list, but both setters assign their notSupportedData argument
        /// directly. Omitting that argument therefore leaves this property null.
        /// </summary>
        public List<NotSupportedDataEnum> NotSupportedData { get; set; } = new List<NotSupportedDataEnum>();

        /// <summary>
        /// Unlike the other obligation fields, this one can also be written directly, and it reads
        /// back as empty instead of null.
        /// </summary>
        public string SuspendObligationDate
        {
            get => _suspendObligationDate ?? string.Empty;
            set => _suspendObligationDate = value;
        }

        public bool Freeze { get; set; }

        public bool Unfreeze { get; set; }

        /// <summary>
        /// Defaults to an empty string through the field initializer. A null assigned here is
        /// returned as null, unlike the getters above.
        /// </summary>
        public string Operation
        {
            get
            {
                return _operation;
            }
            set
            {
                _operation = value;
            }
        }

        private string _operation = string.Empty;

        /// <summary>
        /// These four are set only by SetExecutiveObligation or a subclass; SetObligation leaves
        /// them as they are. A later SetObligation call on the same object therefore keeps
        /// Executive true and keeps the earlier signature, date and authority.
        /// </summary>
        public bool Executive { get; protected set; }

        public string Signature { get; protected set; }

        public string ExecutiveObligationDate { get; protected set; }

        public string DecidingAuthority { get; protected set; }

        /// <summary>
        /// Identyfikator obligacji w systemie dostarczyciela.
        /// </summary>
        public string SystemId { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Overwrites every obligation field from its arguments. The optional systemId and
        /// notSupportedData default to null and still overwrite SystemId and NotSupportedData.
        /// </summary>
        public void SetObligation(string obligationId, string obligationTitle, string obligationDebt,
                               string obligationArrears, string obligationCurrency,
                               string obligationPaymentDate, string obligationObjections,
                               string obligationProceedings, string obligationCallSent, string obligationSuspendedTo,
                               bool obligationVerification, string obligationNotifyKind, string obligationNotifyAddress1,
                               string obligationNotifyAddress2, string obligationNotifyAddress3,
                               string obligationNotifyAddress4, string systemId = null, List<NotSupportedDataEnum> notSupportedData = null)
        {
            try
            {
                _obligationId = obligationId;
                _obligationTitle = obligationTitle;
                // Null or empty debt is stored as null; otherwise the decimal separator is
                // normalised. For example, if SystemValues.DecimalSeparator is ",", then "1250,50"
                // becomes "1250.50".
                _obligationDebt = !String.IsNullOrEmpty(obligationDebt)
                    ? obligationDebt.Replace(SystemValues.DecimalSeparator, ".")
                    : null;
                // Empty or null arrears are stored as given rather than converted to null. Both
                // cases still read back as an empty string through ObligationArrears.
                _obligationArrears = String.IsNullOrEmpty(obligationArrears)
                    ? obligationArrears
                    : obligationArrears.Replace(SystemValues.DecimalSeparator, ".");
                _obligationCurrency = obligationCurrency;
                _obligationPaymentDate = obligationPaymentDate;
                _obligationObjections = obligationObjections;
                _obligationProceedings = obligationProceedings;
                _obligationCallSent = obligationCallSent;
                ObligationVerification = obligationVerification;
                _obligationNotifyKind = obligationNotifyKind;
                _obligationNotifyAddress1 = obligationNotifyAddress1;
                _obligationNotifyAddress2 = obligationNotifyAddress2;
                _obligationNotifyAddress3 = obligationNotifyAddress3;
                _obligationNotifyAddress4 = obligationNotifyAddress4;
                _suspendObligationDate = obligationSuspendedTo;
                SystemId = systemId;
                NotSupportedData = notSupportedData;
            }
            catch(Exception ex)
            {
                // Logs with an empty message, then throw; rethrows the same exception with its
                // original stack trace.
                _log.ErrorException(String.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Makes the same assignments as SetObligation, adds the executive-only fields and sets
        /// Executive to true.
        /// </summary>
        public void SetExecutiveObligation(string obligationId, 
            string obligationTitle, 
            string signature, 
            string obligationDate, 
            string decidingAuthority, 
            string obligationDebt, 
            string obligationArrears, 
            string obligationCurrency, 
            string obligationPaymentDate, 
            string obligationObjections, 
            string obligationProceedings, 
            string obligationCallSent, 
            string obligationSuspendedTo, 
            bool obligationVerification, 
            string obligationNotifyKind, 
            string obligationNotifyAddress1, 
            string obligationNotifyAddress2, 
            string obligationNotifyAddress3, 
            string obligationNotifyAddress4, 
            string systemId = null, List<NotSupportedDataEnum> notSupportedData = null)
        {
            try
            {
                _obligationId = obligationId;
                _obligationTitle = ObligationTitle;
                _obligationDebt = !String.IsNullOrEmpty(obligationDebt)
                    ? obligationDebt.Replace(SystemValues.DecimalSeparator, ".")
                    : null;
                _obligationArrears = String.IsNullOrEmpty(obligationArrears)
                    ? obligationArrears
                    : obligationArrears.Replace(SystemValues.DecimalSeparator, ".");
                _obligationCurrency = obligationCurrency;
                _obligationPaymentDate = obligationPaymentDate;
                _obligationObjections = obligationObjections;
                _obligationProceedings = obligationProceedings;
                _obligationCallSent = obligationCallSent;
                ObligationVerification = obligationVerification;
                _obligationNotifyKind = obligationNotifyKind;
                _obligationNotifyAddress1 = obligationNotifyAddress1;
                _obligationNotifyAddress2 = obligationNotifyAddress2;
                _obligationNotifyAddress3 = obligationNotifyAddress3;
                _obligationNotifyAddress4 = obligationNotifyAddress4;
                _suspendObligationDate = obligationSuspendedTo;
                Executive = true;

                // Stores the obligationTitle argument, together with the executive-only values
                // passed in.
                _obligationTitle = obligationTitle;
                Signature = signature;
                DecidingAuthority = decidingAuthority;
                ExecutiveObligationDate = obligationDate;
                SystemId = systemId;
                NotSupportedData = notSupportedData;
            }
            catch (Exception ex)
            {
                // Same logging and rethrow as in SetObligation.
                _log.ErrorException(String.Empty, ex);
                throw;
            }
        }
        #endregion
    }
}
