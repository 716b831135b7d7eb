/*
 * Converts arrays of standard obligation orders to and from Solnonix response arrays by running
 * each element through a single-item converter in input order. A null array gives an empty array
 * in either direction, and a null item converter is rejected at construction.
 */
using System;
using System.Linq;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;
using CALRAZO.Protocols.Dormelia_3_0.Entity;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class ResponseObligationCollectionConverter : IConverter<ResponseObligation[], Order[]>
    {
        private readonly IConverter<ResponseObligation, Order> _obligationConverter;

        public ResponseObligationCollectionConverter() : this(new ResponseObligationConverter())
        {
        }

        public ResponseObligationCollectionConverter(IConverter<ResponseObligation, Order> obligationConverter)
        {
            _obligationConverter = obligationConverter ?? throw new ArgumentNullException(nameof(obligationConverter));
        }

        public ResponseObligation[] ToSolnonix(Order[] dormeliaObject)
        {
            if (dormeliaObject == null)
            {
                return new ResponseObligation[] { };
            }

            // With the default item converter, a null element or a payload that is not an
            // ObligationDataType throws and aborts the whole array.
            return dormeliaObject.Select(o => _obligationConverter.ToSolnonix(o)).ToArray();
        }

        public Order[] ToDormelia(ResponseObligation[] solnonixObject)
        {
            if (solnonixObject == null)
            {
                return new Order[] { };
            }

            // Each element becomes an Order tagged OBL/ST that carries any specified suspension
            // dates.
            return solnonixObject.Select(obligation => _obligationConverter.ToDormelia(obligation)).ToArray();
        }
    }
}
