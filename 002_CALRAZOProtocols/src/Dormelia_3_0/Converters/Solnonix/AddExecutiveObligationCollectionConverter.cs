/*
 * Converts whole arrays of executive obligations between Dormelia orders and Solnonix
 * AddExecutiveObligation records. Each element is handed to a single-item converter, which is
 * AddExecutiveObligationConverter by default, and the output keeps the input order with one
 * element per input element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class AddExecutiveObligationCollectionConverter : IConverter<AddExecutiveObligation[], Order[]>
    {
        private readonly IConverter<AddExecutiveObligation, Order> _obligationConverter;

        public AddExecutiveObligationCollectionConverter() : this(new AddExecutiveObligationConverter()) { }

        public AddExecutiveObligationCollectionConverter(IConverter<AddExecutiveObligation, Order> obligationConverter)
        {
            _obligationConverter = obligationConverter ??
                                   throw new ArgumentNullException(nameof(obligationConverter));
        }

        public AddExecutiveObligation[] ToSolnonix(Order[] dormeliaObject)
        {
            // The type check runs over the whole array before any element is converted, so one
            // order with another data type throws and nothing is returned. An empty array passes
            // and yields null below, and a null array throws from All.
            if (!dormeliaObject.All(y => y.DataTypeObject is ExecutiveObligationDataType))
            {
                throw new NotSupportedException("Only ExecutiveObligationDataType are supported");
            }
            var result = new List<AddExecutiveObligation>();
            foreach (var order in dormeliaObject)
            {
                result.Add(_obligationConverter.ToSolnonix(order));
            }
            return result.Count == 0 ? null : result.ToArray();
        }

        /// <summary>
        /// Unlike ToSolnonix, this direction has no data type check, and empty input gives an empty
        /// array rather than null.
        /// </summary>
        public Order[] ToDormelia(AddExecutiveObligation[] solnonixObject)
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
