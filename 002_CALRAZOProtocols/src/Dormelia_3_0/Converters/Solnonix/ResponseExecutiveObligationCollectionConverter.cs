/*
 * Converts arrays of executive obligation orders to and from Solnonix response arrays by running
 * each element through a single-item converter and keeping the input order. A null array gives an
 * empty array in either direction. The item converter is required at construction.
 */
using System;
using System.Linq;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;
using CALRAZO.Protocols.Dormelia_3_0.Entity;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class ResponseExecutiveObligationCollectionConverter : IConverter<ResponseExecutiveObligation[], Order[]>
    {
        private readonly IConverter<ResponseExecutiveObligation, Order> _obligationConverter;

        public ResponseExecutiveObligationCollectionConverter() : this(new ResponseExecutiveObligationConverter())
        {
        }

        public ResponseExecutiveObligationCollectionConverter(IConverter<ResponseExecutiveObligation, Order> obligationConverter)
        {
            // The constructor rejects a null item converter immediately instead of failing on the
            // first element.
            _obligationConverter = obligationConverter ?? throw new ArgumentNullException(nameof(obligationConverter));
        }

        public ResponseExecutiveObligation[] ToSolnonix(Order[] dormeliaObject)
        {
            if (dormeliaObject == null)
            {
                return new ResponseExecutiveObligation[] { };
            }

            // With the default item converter, a null element or a non-executive payload throws
            // and stops the whole array.
            return dormeliaObject.Select(o => _obligationConverter.ToSolnonix(o)).ToArray();
        }

        public Order[] ToDormelia(ResponseExecutiveObligation[] solnonixObject)
        {
            if (solnonixObject == null)
            {
                return new Order[] { };
            }

            // Each element becomes an Order tagged OBL/EX by the item converter.
            return solnonixObject.Select(obligation => _obligationConverter.ToDormelia(obligation)).ToArray();
        }
    }
}
