using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;
using System;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class AddAlimonyObligationConverter : IConverter<AddAlimonyObligation, Order>
    {
        private readonly AlimonyObligationConverter<AddAlimonyObligation> _obligationConverter;

        public AddAlimonyObligationConverter(AlimonyObligationConverter<AddAlimonyObligation> obligationConverter)
        {
            _obligationConverter = obligationConverter ?? throw new ArgumentNullException(nameof(obligationConverter));
        }

        public AddAlimonyObligationConverter() : this(new AlimonyObligationConverter<AddAlimonyObligation>())
        {
        }

        public AddAlimonyObligation ToSolnonix(Order dormeliaObject)
        {
            // The payload is cast with as, so an order whose DataTypeObject is not an
            // AlimonyObligationDataType passes null to the inner converter.
            AddAlimonyObligation alimonyObligation = _obligationConverter.ToSolnonix(dormeliaObject.DataTypeObject as AlimonyObligationDataType);
            // UserId is assigned after the inner conversion, so the order's Id replaces whatever
            // UserId the inner converter produced.
            alimonyObligation.UserId = dormeliaObject.Id;

            return alimonyObligation;
        }

        public Order ToDormelia(AddAlimonyObligation solnonixObject)
        {
            // The generated order has DataType "AL", which ToSolnonix and AddCaseConverter use to pick
            // alimony orders.
            return new Order
            {
                Code = "OBL",
                DataType = "AL",
                DataTypeObject = _obligationConverter.ToDormelia(solnonixObject),
                Id = solnonixObject.UserId
            };
        }
    }
}
