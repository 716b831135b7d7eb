/*
 * Exposes ResponseCaseBaseConverter closed over ResponseCase as an IConverter between ResponseCase
 * and Order. Both directions reject null and otherwise return the base converter's result
 * unchanged. One constructor takes the four sub-converters; the parameterless one lets the base
 * build its defaults.
 */
using System;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class ResponseCaseConverter : IConverter<ResponseCase, Order>
    {
        /// <summary>
        /// Every conversion is delegated to this converter, which is built once in either
        /// constructor.
        /// </summary>
        private readonly ResponseCaseBaseConverter<ResponseCase> _responseCase;

        public ResponseCaseConverter(
            IConverter<Consumer, ConsumerDataType> consumerConverter,
            IConverter<ResponseObligation[], Order[]> obligationsConverter,
            IConverter<ResponseAlimonyObligation[], Order[]> alimonyObligationsConverter,
            IConverter<ResponseExecutiveObligation[], Order[]> executiveObligationsConverter)
        {
            // The base constructor repeats these checks; here they run first, so a null converter
            // fails before any base instance exists.
            if (consumerConverter == null)
            {
                throw new ArgumentNullException(nameof(consumerConverter));
            }

            if (obligationsConverter == null)
            {
                throw new ArgumentNullException(nameof(obligationsConverter));
            }

            if (alimonyObligationsConverter == null)
            {
                throw new ArgumentNullException(nameof(alimonyObligationsConverter));
            }

            if (executiveObligationsConverter == null)
            {
                throw new ArgumentNullException(nameof(executiveObligationsConverter));
            }

            _responseCase = new ResponseCaseBaseConverter<ResponseCase>(consumerConverter, obligationsConverter, alimonyObligationsConverter, executiveObligationsConverter);
        }

        /// <summary>
        /// Defaults to the concrete consumer and obligation collection converters that the base
        /// constructor creates.
        /// </summary>
        public ResponseCaseConverter()
        {
            _responseCase = new ResponseCaseBaseConverter<ResponseCase>();
        }

        public ResponseCase ToSolnonix(Order dormeliaObject)
        {
            if (dormeliaObject == null)
            {
                throw new ArgumentNullException(nameof(dormeliaObject));
            }

            // The base converter also enforces the CM tag and splits the sub-orders.
            return _responseCase.ToSolnonix(dormeliaObject);
        }

        public Order ToDormelia(ResponseCase solnonixObject)
        {
            if (solnonixObject == null)
            {
                throw new ArgumentNullException(nameof(solnonixObject));
            }

            // The base converter requires the Debtor item to be a Consumer.
            return _responseCase.ToDormelia(solnonixObject);
        }
    }
}
