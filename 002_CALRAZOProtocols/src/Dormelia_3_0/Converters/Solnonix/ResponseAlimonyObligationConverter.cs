/*
 * Maps one alimony obligation between a Dormelia Order and a ResponseAlimonyObligation. The
 * generic AlimonyObligationConverter handles the payload fields, and this class handles the Order
 * envelope around them. Going out, it requires an AlimonyObligationDataType payload and copies
 * Order.Id into UserId. Coming back, it wraps the converted payload in an Order tagged OBL/AL
 * whose Id is taken from UserId.
 */
using System;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class ResponseAlimonyObligationConverter : IConverter<ResponseAlimonyObligation, Order>
    {
        private readonly AlimonyObligationConverter<ResponseAlimonyObligation> _obligationConverter;

        public ResponseAlimonyObligationConverter() : this(new AlimonyObligationConverter<ResponseAlimonyObligation>())
        {
        }

        public ResponseAlimonyObligationConverter(AlimonyObligationConverter<ResponseAlimonyObligation> obligationConverter)
        {
            _obligationConverter = obligationConverter;
        }

        public ResponseAlimonyObligation ToSolnonix(Order dormeliaObject)
        {
            if (dormeliaObject == null)
            {
                throw new ArgumentNullException(nameof(dormeliaObject));
            }

            // The pattern match also fails when DataTypeObject is null, so an order without a
            // payload throws ArgumentException here.
            if (!(dormeliaObject.DataTypeObject is AlimonyObligationDataType obligation))
            {
                throw new ArgumentException($"{nameof(dormeliaObject)}.{nameof(dormeliaObject.DataTypeObject)} is not {nameof(AlimonyObligationDataType)}");
            }

            var responseObligation = _obligationConverter.ToSolnonix(obligation);
            // Set after the payload conversion, so the Order's Id overrides any UserId that
            // conversion produced.
            responseObligation.UserId = dormeliaObject.Id;
            return responseObligation;
        }

        /// <summary>
        /// The initializer converts the payload before it reads UserId, so a null argument reaches
        /// the generic converter first.
        /// </summary>
        public Order ToDormelia(ResponseAlimonyObligation solnonixObject)
        {
            // Code and DataType must match the filter in ResponseCaseBaseConverter.ToSolnonix, or the
            // debt is lost on the way back.
            return new Order
            {
                Code = "OBL",
                DataType = "AL",
                DataTypeObject = _obligationConverter.ToDormelia(solnonixObject),
                Id = solnonixObject.UserId,
            };
        }
    }
}
