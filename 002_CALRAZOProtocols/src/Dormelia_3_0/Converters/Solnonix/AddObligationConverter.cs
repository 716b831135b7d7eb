/*
 * Maps a single Order that carries a standard obligation payload to and from the Solnonix
 * AddObligation record. ObligationConverter handles the payload; this class carries the order Id
 * as UserId and fixes the code and data type when it builds orders.
 */
using System;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class AddObligationConverter : IConverter<AddObligation, Order>
    {
        private readonly ObligationConverter<AddObligation> _obligationConverter;
        public AddObligationConverter(ObligationConverter<AddObligation> obligationConverter)
        {
            _obligationConverter = obligationConverter ??
                           throw new ArgumentNullException(nameof(obligationConverter));
        }

        public AddObligationConverter() : this(new ObligationConverter<AddObligation>())
        {
        }

        public AddObligation ToSolnonix(Order dormeliaObject)
        {
            // For any other payload type the as cast hands null to ObligationConverter, so callers
            // should pass only ObligationDataType orders, as the collection converter ensures.
            var solnonixObligation = _obligationConverter.ToSolnonix(dormeliaObject.DataTypeObject as ObligationDataType);
            solnonixObligation.UserId = dormeliaObject.Id;
            return solnonixObligation;
        }

        public Order ToDormelia(AddObligation solnonixObject)
        {
            // Built orders get code OBL and data type ST, where the executive converter uses EX,
            // and UserId goes back into Id.
            return new Order { Code = "OBL", DataType = "ST", DataTypeObject = _obligationConverter.ToDormelia(solnonixObject), Id = solnonixObject.UserId };

        }
    }
}
