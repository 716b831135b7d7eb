/*
 * Converts obligation details between Dormelia's string-based ObligationDataType and whichever
 * Solnonix Obligation subtype TO names. Amounts go through the Money converter and the obligation
 * type through the object/string type converter, and both can be injected. The parameterless
 * constructor uses MoneyConverter and ObligationTypeConverter over ObligationTypeEnum. Dates are
 * parsed from strings on the way out and formatted as yyyy-MM-dd on the way back, and objections
 * text that means none is reduced to a no-objections flag.
 */
using System;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class ObligationConverter<TO> where TO : Obligation, new()
    {
        /// <summary>
        /// Typed as object because the obligation type node holds either an enum value or free
        /// text, as ObligationTypeConverter returns.
        /// </summary>
        private readonly IConverter<object, string> _obligationTypeConverter;
        private readonly IConverter<Money, string> _moneyConverter;

        public ObligationConverter() : this(
            new MoneyConverter(),
            new ObligationTypeConverter<ObligationTypeEnum>())
        {
        }

        public ObligationConverter(IConverter<Money, string> moneyConverter, 
            IConverter<object, string> obligationTypeConverter)
        {
            _obligationTypeConverter = obligationTypeConverter ?? throw new ArgumentNullException(nameof(obligationTypeConverter));
            _moneyConverter = moneyConverter ?? throw new ArgumentNullException(nameof(moneyConverter));
        }

        public TO ToSolnonix(ObligationDataType dormeliaObject)
        {
            if (dormeliaObject == null)
            {
                throw new ArgumentNullException(nameof(dormeliaObject));
            }

            var solnonixObject = Activator.CreateInstance<TO>();

            // A null or empty currency falls back to "PLN", which is applied to both amounts.
            var currency = string.IsNullOrEmpty(dormeliaObject.Currency) ? "PLN" : dormeliaObject.Currency;
            solnonixObject.Arrears = _moneyConverter.ToSolnonix(dormeliaObject.Arrears);
            // Arrears is required: MoneyConverter returns null for a null amount, and assigning
            // the currency then throws. Debt below may be absent.
            solnonixObject.Arrears.Currency = currency;

            solnonixObject.Debt = _moneyConverter.ToSolnonix(dormeliaObject.Debt);
            if (solnonixObject.Debt != null)
            {
                solnonixObject.Debt.Currency = currency;
            }

            // Objections are sent verbatim unless the text is one of the helper's "no" words, then
            // only the no-objections flag is set, as it is for a null objections string.
            if (dormeliaObject.Objections != null && HasObjections(dormeliaObject.Objections))
            {
                solnonixObject.Objections = dormeliaObject.Objections;
            }
            else
            {
                solnonixObject.NoObjections = true;
            }

            solnonixObject.CallSent = StringExtensions.ToDate(dormeliaObject.CallSent);
            solnonixObject.PaymentDate = StringExtensions.ToDate(dormeliaObject.PaymentDate);
            solnonixObject.Proceedings = dormeliaObject.Proceedings;
            solnonixObject.Title = dormeliaObject.Title;

            solnonixObject.ObligationTypeNode = _obligationTypeConverter.ToSolnonix(dormeliaObject.Type);
            
            return solnonixObject;
        }

        public ObligationDataType ToDormelia(TO solnonixObject)
        {
            if (solnonixObject == null)
            {
                throw new ArgumentNullException(nameof(solnonixObject));
            }

            // Currency is read from Arrears alone, so Arrears must be non-null here as well;
            // Debt's currency is not read.
            var dormeliaObject = new ObligationDataType
            {
                Arrears = this._moneyConverter.ToDormelia(solnonixObject.Arrears),
                Debt = this._moneyConverter.ToDormelia(solnonixObject.Debt),
                Currency = solnonixObject.Arrears.Currency,
                CallSent = solnonixObject.CallSent.ToString("yyyy-MM-dd")
            };

            // NoObjections takes precedence over any text, so a "no" word sent as objections comes
            // back as null, not as the original text.
            if (solnonixObject.NoObjections)
            {
                dormeliaObject.Objections = null;
            } 
            else
            {
                dormeliaObject.Objections = solnonixObject.Objections;
            }   

            dormeliaObject.PaymentDate = solnonixObject.PaymentDate.ToString("yyyy-MM-dd");
            dormeliaObject.Proceedings = solnonixObject.Proceedings;
            dormeliaObject.Title = solnonixObject.Title;
            dormeliaObject.Type = this._obligationTypeConverter.ToDormelia(solnonixObject.ObligationTypeNode);
            return dormeliaObject;
        }

        private static bool HasObjections(string objections)
        {
            if (objections == null)
            {
                throw new ArgumentNullException(nameof(objections));
            }

            // Matching is exact after lower-casing with the current culture, so surrounding spaces
            // or extra words count as real objections.
            var objectioLowerCase = objections.ToLower();
            return !ConverterHelper.StringToNoList.Contains(objectioLowerCase);
        }
    }
}
