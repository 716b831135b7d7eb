/*
 * Maps one executive obligation between a Dormelia Order and a ResponseExecutiveObligation. The
 * generic ExecutiveObligationConverter converts the payload fields, and this class adds the
 * envelope. Going out, it requires an ExecutiveObligationDataType payload and copies Order.Id into
 * UserId. Coming back, it wraps the payload in an Order tagged OBL/EX whose Id is taken from
 * UserId.
 */
using System;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class ResponseExecutiveObligationConverter : IConverter<ResponseExecutiveObligation, Order>
    {
        private readonly ExecutiveObligationConverter<ResponseExecutiveObligation> _obligationConverter;

        public ResponseExecutiveObligationConverter() : this(new ExecutiveObligationConverter<ResponseExecutiveObligation>())
        {
        }

        public ResponseExecutiveObligationConverter(
            ExecutiveObligationConverter<ResponseExecutiveObligation> obligationConverter)
        {
            _obligationConverter = obligationConverter ?? throw new ArgumentNullException(nameof(obligationConverter));
        }

        public ResponseExecutiveObligation ToSolnonix(Order dormeliaObject)
        {
            if (dormeliaObject == null)
            {
                throw new ArgumentNullException(nameof(dormeliaObject));
            }

            // A null DataTypeObject also fails this match, so the result is ArgumentException
            // rather than a null dereference later.
            if (!(dormeliaObject.DataTypeObject is ExecutiveObligationDataType obligation))
            {
                throw new ArgumentException($"{nameof(dormeliaObject)}.{nameof(dormeliaObject.DataTypeObject)} is not {nameof(ExecutiveObligationDataType)}");
            }

            var solnonixObligation = _obligationConverter.ToSolnonix(obligation);
            // Assigned after the payload conversion, so Order.Id overrides any UserId the payload
            // mapping produced.
            solnonixObligation.UserId = dormeliaObject.Id;
            return solnonixObligation;
        }

        /// <summary>
        /// The OBL/EX tags must match the executive filter in ResponseCaseBaseConverter.ToSolnonix;
        /// otherwise these orders are skipped when the case is sent back out.
        /// </summary>
        public Order ToDormelia(ResponseExecutiveObligation solnonixObject)
        {
            // ToDormelia has no null check; a null argument throws when its UserId is read.
            return new Order
            {
                Code = "OBL",
                DataType = "EX",
                DataTypeObject = _obligationConverter.ToDormelia(solnonixObject),
                Id = solnonixObject.UserId,
            };
        }
    }
}
