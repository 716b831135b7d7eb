/*
 * Converts alimony obligation payloads between Dormelia's string-based AlimonyObligationDataType
 * and a Solnonix AlimonyObligation subtype TO, which is created with new TO(). Money amounts go
 * through an injected money converter, MoneyConverter by default. Going out, one currency is
 * stamped on both amounts, objections shrink to a NoObjections flag when absent or a listed "no"
 * word, and date strings become dates. Coming back, dates are written as yyyy-MM-dd.
 */
using System;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;
using Money = CALRAZO.Protocols.Solnonix_3_1.Schema.Common.Money;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class AlimonyObligationConverter<TO> where TO : AlimonyObligation, new()
    {
        private readonly IConverter<Money, string> _moneyConverter;

        public AlimonyObligationConverter() : this(new MoneyConverter()) { }

        public AlimonyObligationConverter(IConverter<Money, string> moneyConverter)
        {
            _moneyConverter = moneyConverter ??
                              throw new ArgumentNullException(nameof(moneyConverter));
        }

        public TO ToSolnonix(AlimonyObligationDataType dormeliaObject)
        {
            if (dormeliaObject == null) { throw new ArgumentNullException(nameof(dormeliaObject)); }

            var result = new TO();
            // An empty or null Currency falls back to PLN, so a payload with no currency gets PLN
            // on Arrears and, when Debt is present, on Debt as well.
            var currency = string.IsNullOrEmpty(dormeliaObject.Currency) ? "PLN" : dormeliaObject.Currency;
            // Arrears must convert to a non-null Money because its Currency is set on the next
            // line without a check; Debt may be null.
            result.Arrears = _moneyConverter.ToSolnonix(dormeliaObject.Arrears);
            result.Arrears.Currency = currency;
            result.Debt = _moneyConverter.ToSolnonix(dormeliaObject.Debt);
            if (result.Debt != null) result.Debt.Currency = currency;

            // A null Objections or any value in the "no" word list sets NoObjections
            // instead of copying the text.
            if (dormeliaObject.Objections != null && HasObjections(dormeliaObject.Objections)) result.Objections = dormeliaObject.Objections;
            else result.NoObjections = true;
            result.CallSent = dormeliaObject.CallSent.ToDate();
            // The flag marks CallSent as present only when the source string is non-empty.
            result.CallSentSpecified = !string.IsNullOrEmpty(dormeliaObject.CallSent);

            result.PaymentDate = dormeliaObject.PaymentDate.ToDate();

            result.Proceedings = dormeliaObject.Proceedings;

            result.Title = dormeliaObject.DebtDate;

            return result;
        }

        public AlimonyObligationDataType ToDormelia(TO solnonixObject)
        {
            if (solnonixObject == null) { throw new ArgumentNullException(nameof(solnonixObject)); }
            
            // Currency is read from Arrears, so Arrears must be present. CallSent becomes null
            // when CallSentSpecified is false, and otherwise is formatted as yyyy-MM-dd.
            var result = new AlimonyObligationDataType
            {
                Arrears = _moneyConverter.ToDormelia(solnonixObject.Arrears),
                Debt = _moneyConverter.ToDormelia(solnonixObject.Debt),
                Currency = solnonixObject.Arrears.Currency,
                CallSent = solnonixObject.CallSentSpecified ? solnonixObject.CallSent.ToString("yyyy-MM-dd") : null,
            };
            // This overwrites the converted Debt with a comma-decimal string, for example 1234.5
            // becomes "1234,50"; a missing Debt is left as converted.
            if (solnonixObject.Debt != null) result.Debt = solnonixObject.Debt.Amount.ToString("0.00").Replace(".", ",");

            // NoObjections maps back to a null Objections, so a "no" word sent outbound comes back
            // as null, not as the original word.
            if (solnonixObject.NoObjections) result.Objections = null;
            else result.Objections = solnonixObject.Objections;

            result.PaymentDate = solnonixObject.PaymentDate.ToString("yyyy-MM-dd");
            result.Proceedings = solnonixObject.Proceedings;
            result.DebtDate = solnonixObject.Title;

            return result;
        }

        /// <summary>
        /// The text is lower-cased with the current culture before the lookup in
        /// ConverterHelper.StringToNoList, and any text not found there counts as an objection.
        /// </summary>
        private static bool HasObjections(string objections)
        {
            if (objections == null) { throw new ArgumentNullException(nameof(objections));}

            var temp = objections.ToLower();
            return !ConverterHelper.StringToNoList.Contains(temp);
        }
    }
}
