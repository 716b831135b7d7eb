/*
 * Converts whole arrays of standard obligations between Dormelia orders and Solnonix AddObligation
 * records. Each element is handed to a single-item converter, which is AddObligationConverter by
 * default, and the output keeps the input order with one element per input element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class AddObligationCollectionConverter : IConverter<AddObligation[], Order[]>
    {
        private readonly IConverter<AddObligation, Order> _obligationConverter;

        public AddObligationCollectionConverter() : this(new AddObligationConverter()) { }

        public AddObligationCollectionConverter(IConverter<AddObligation, Order> obligationConverter)
        {
            _obligationConverter = obligationConverter ??
                                   throw new ArgumentNullException(nameof(obligationConverter));
        }

        public AddObligation[] ToSolnonix(Order[] dormeliaObject)
        {
            // Every order is checked before any is converted, so a single order with a
            // non-ObligationDataType payload, including an executive one, rejects the whole array.
            // A null array throws from All.
            if (!dormeliaObject.All(y => y.DataTypeObject is ObligationDataType))
            {
                throw new NotSupportedException("Only ObligationDataType are supported");
            }
            var result = new List<AddObligation>();
            foreach (var order in dormeliaObject)
            {
                result.Add(_obligationConverter.ToSolnonix(order));
            }
            // Empty input gives null here but an empty array in ToDormelia.
            return result.Count == 0 ? null : result.ToArray();
        }

        /// <summary>
        /// Elements are converted in order with no payload check, and a null array throws from the
        /// foreach.
        /// </summary>
        public Order[] ToDormelia(AddObligation[] solnonixObject)
        {
            var result = new List<Order>();
            foreach (var obligation in solnonixObject)
            {
                result.Add(_obligationConverter.ToDormelia(obligation));
            }
            return result.ToArray();
        }
    }
}
