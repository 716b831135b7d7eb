/*
 * Converts executive obligation payloads between Dormelia's string-based
 * ExecutiveObligationDataType and a Solnonix ExecutiveObligation subtype TO. Money goes through an
 * injected money converter and the executive type through an obligation type converter, which
 * default to MoneyConverter and ObligationTypeConverter<ExecutiveObligationTypeEnum>. Date strings
 * are parsed on the way out and written as yyyy-MM-dd on the way back. Both directions throw
 * ArgumentNullException for a null payload, and a wrong-typed order reaching
 * AddExecutiveObligationConverter arrives here as null.
 */
using System;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;
using Money = CALRAZO.Protocols.Solnonix_3_1.Schema.Common.Money;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class ExecutiveObligationConverter<TO> where TO : ExecutiveObligation, new()
    {
        /// <summary>
        /// Maps the Dormelia Type text to the ExecutiveTypeNode value and back.
        /// </summary>
        private readonly IConverter<object, string> _obligationTypeConverter; 
        private readonly IConverter<Money, string> _moneyConverter;
        

        public ExecutiveObligationConverter() : this(new MoneyConverter(), new ObligationTypeConverter<ExecutiveObligationTypeEnum>()) { }

        public ExecutiveObligationConverter(IConverter<Money, string> moneyConverter, IConverter<object, string> obligationTypeConverter)
        {
            _obligationTypeConverter = obligationTypeConverter ??
                                       throw new ArgumentNullException(nameof(obligationTypeConverter));

            _moneyConverter = moneyConverter ??
                              throw new ArgumentNullException(nameof(moneyConverter));
        }

        public TO ToSolnonix(ExecutiveObligationDataType dormeliaObject)
        {
            if (dormeliaObject == null) { throw new ArgumentNullException(nameof(dormeliaObject)); }
            var result = new TO();

            result.Arrears = _moneyConverter.ToSolnonix(dormeliaObject.Arrears);

            // Arrears must convert to a non-null Money. Unlike the alimony converter there is no
            // PLN default, so an empty Currency is copied as it is to both amounts.
            result.Arrears.Currency = dormeliaObject.Currency;
            result.Debt = _moneyConverter.ToSolnonix(dormeliaObject.Debt);
            if (result.Debt != null) result.Debt.Currency = dormeliaObject.Currency;

            // CallSent is assigned without a presence flag, which the alimony converter does set.
            result.CallSent = dormeliaObject.CallSent.ToDate();
            // A null Objections or a value in the "no" word list sets NoObjections.
            if(dormeliaObject.Objections != null && HasObjections(dormeliaObject.Objections))result.Objections = dormeliaObject.Objections;
            else result.NoObjections = true;
            result.PaymentDate = dormeliaObject.PaymentDate.ToDate();
            result.Proceedings = dormeliaObject.Proceedings;
            // The Dormelia Type text goes through the type converter and becomes the
            // ExecutiveTypeNode.
            result.ExecutiveTypeNode = _obligationTypeConverter.ToSolnonix(dormeliaObject.Type);
            result.DecidingAuthority = dormeliaObject.DecidingAuthority;
            result.Signature = dormeliaObject.Signature;
            result.Date = dormeliaObject.DateOfWriteTheTitleOfExecutive.ToDate();
            return result;
        }

        public ExecutiveObligationDataType ToDormelia(TO solnonixObject)
        {
            if (solnonixObject == null) { throw new ArgumentNullException(nameof(solnonixObject)); }
            // Currency is taken from Arrears, so Arrears must be present. CallSent is formatted
            // with no presence check.
            var result = new ExecutiveObligationDataType
            {
                Arrears = _moneyConverter.ToDormelia(solnonixObject.Arrears),
                Debt = _moneyConverter.ToDormelia(solnonixObject.Debt),
                Currency = solnonixObject.Arrears.Currency,
                CallSent = solnonixObject.CallSent.ToString("yyyy-MM-dd")
            };

            // NoObjections maps back to a null Objections, so a "no" word sent outbound comes back
            // as null.
            if (solnonixObject.NoObjections) result.Objections = null;
            else result.Objections = solnonixObject.Objections;

            result.PaymentDate = solnonixObject.PaymentDate.ToString("yyyy-MM-dd");
            result.Proceedings = solnonixObject.Proceedings;

            // The type node is written back through the obligation type converter.
            result.Type = _obligationTypeConverter.ToDormelia(solnonixObject.ExecutiveTypeNode);
            result.DateOfWriteTheTitleOfExecutive = solnonixObject.Date.ToString("yyyy-MM-dd");
            result.DecidingAuthority = solnonixObject.DecidingAuthority;
            result.Signature = solnonixObject.Signature;
            return result;
        }


        /// <summary>
        /// The text is lower-cased with the current culture before the lookup in
        /// ConverterHelper.StringToNoList, and any text not found there counts as an objection.
        /// </summary>
        private static bool HasObjections(string objections)
        {
            if (objections == null) { throw new ArgumentNullException(nameof(objections)); }

            var temp = objections.ToLower();
            return !ConverterHelper.StringToNoList.Contains(temp);
        }
    }
}
