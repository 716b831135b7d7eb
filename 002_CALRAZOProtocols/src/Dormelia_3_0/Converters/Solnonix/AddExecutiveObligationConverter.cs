/*
 * Maps a single Order that carries an executive obligation payload to and from the Solnonix
 * AddExecutiveObligation record. ExecutiveObligationConverter converts the payload fields; this
 * class adds only the envelope, sending the order Id as UserId and fixing the order code and data
 * type on the way back.
 */
using System;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class AddExecutiveObligationConverter : IConverter<AddExecutiveObligation, Order>
    {
        private readonly ExecutiveObligationConverter<AddExecutiveObligation> _obligationConverter;
        public AddExecutiveObligationConverter(ExecutiveObligationConverter<AddExecutiveObligation> obligationConverter)
        {
            _obligationConverter = obligationConverter ??
                           throw new ArgumentNullException(nameof(obligationConverter));
        }

        public AddExecutiveObligationConverter() : this(new ExecutiveObligationConverter<AddExecutiveObligation>())
        {
        }

        public AddExecutiveObligation ToSolnonix(Order dormeliaObject)
        {
            // The as cast yields null for any other payload type, and ExecutiveObligationConverter
            // then throws ArgumentNullException. The collection converter checks the type before
            // it calls here.
            var solnonixObligation = _obligationConverter.ToSolnonix(dormeliaObject.DataTypeObject as ExecutiveObligationDataType);
            solnonixObligation.UserId = dormeliaObject.Id;
            return solnonixObligation;
        }

        /// <summary>
        /// UserId from the partner record becomes the order Id, which is the reverse of the
        /// assignment in ToSolnonix.
        /// </summary>
        public Order ToDormelia(AddExecutiveObligation solnonixObject)
        {
            // Orders built from the partner side always get code "OBL" and data type "EX".
            return new Order
                       {
                           Code = "OBL",
                           DataType = "EX",
                           DataTypeObject = _obligationConverter.ToDormelia(solnonixObject),
                           Id = solnonixObject.UserId
                       };
        }
    }
}
