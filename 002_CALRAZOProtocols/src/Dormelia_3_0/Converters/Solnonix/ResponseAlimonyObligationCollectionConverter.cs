/*
 * Converts arrays of alimony obligation orders to and from Solnonix response arrays by running
 * each element through a single-item converter and keeping the input order. A null array gives an
 * empty array in either direction instead of null.
 */
using System.Linq;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;
using CALRAZO.Protocols.Dormelia_3_0.Entity;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class ResponseAlimonyObligationCollectionConverter : IConverter<ResponseAlimonyObligation[], Order[]>
    {
        private readonly IConverter<ResponseAlimonyObligation, Order> _obligationConverter;

        public ResponseAlimonyObligationCollectionConverter() : this(new ResponseAlimonyObligationConverter())
        {
        }

        public ResponseAlimonyObligationCollectionConverter(IConverter<ResponseAlimonyObligation, Order> obligationConverter)
        {
            _obligationConverter = obligationConverter;
        }

        public ResponseAlimonyObligation[] ToSolnonix(Order[] dormeliaObject)
        {
            if (dormeliaObject == null)
            {
                return new ResponseAlimonyObligation[] { };
            }

            // Element failures propagate; with the default item converter a null element throws
            // ArgumentNullException and stops the whole conversion.
            return dormeliaObject.Select(o => _obligationConverter.ToSolnonix(o)).ToArray();
        }

        public Order[] ToDormelia(ResponseAlimonyObligation[] solnonixObject)
        {
            if (solnonixObject == null)
            {
                return new Order[] { };
            }

            // One Order per input obligation, in the same order; each carries the tags the item
            // converter sets.
            return solnonixObject.Select(obligation => _obligationConverter.ToDormelia(obligation)).ToArray();
        }
    }
}
