/*
 * Maps one standard obligation between a Dormelia Order and a ResponseObligation. Unlike the
 * alimony and executive mappings, it also carries suspension dates. Going out, it converts the
 * ObligationDataType payload through the generic ObligationConverter, then sets the dates and
 * UserId from the Order. Coming back, it wraps the payload in an Order tagged OBL/ST and formats
 * only the dates that are marked as specified.
 */
using System;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class ResponseObligationConverter : IConverter<ResponseObligation, Order>
    {
        private readonly ObligationConverter<ResponseObligation> _obligationConverter;

        public ResponseObligationConverter() : this(new ObligationConverter<ResponseObligation>())
        {
        }

        public ResponseObligationConverter(ObligationConverter<ResponseObligation> obligationConverter)
        {
            _obligationConverter = obligationConverter ?? throw new ArgumentNullException(nameof(obligationConverter));
        }

        public ResponseObligation ToSolnonix(Order dormeliaObject)
        {
            if (dormeliaObject == null)
            {
                throw new ArgumentNullException(nameof(dormeliaObject));
            }

            // A null payload fails this match too and throws ArgumentException.
            if (!(dormeliaObject.DataTypeObject is ObligationDataType obligation))
            {
                throw new ArgumentException($"{nameof(dormeliaObject)}.{nameof(dormeliaObject.DataTypeObject)} is not {nameof(ObligationDataType)}");
            }

            var solnonixObligation = _obligationConverter.ToSolnonix(obligation);
            // A null or empty date string becomes DateTime.MinValue instead of being parsed; for
            // example, SuspendedFrom "" gives DateTime.MinValue, and a non-empty string goes
            // through ToDate.
            solnonixObligation.SuspendedFrom = string.IsNullOrEmpty(dormeliaObject.SuspendedFrom) ? System.DateTime.MinValue : dormeliaObject.SuspendedFrom.ToDate();
            solnonixObligation.SuspendedTo = string.IsNullOrEmpty(dormeliaObject.SuspendedTo) ? System.DateTime.MinValue : dormeliaObject.SuspendedTo.ToDate();
            // Assigned last, so Order.Id overrides any UserId set by the payload conversion.
            solnonixObligation.UserId = dormeliaObject.Id;

            return solnonixObligation;
        }

        public Order ToDormelia(ResponseObligation solnonixObject)
        {
            // ST must match the standard-obligation filter in ResponseCaseBaseConverter.ToSolnonix
            // for the order to be sent out again.
            var order = new Order
            {
                Code = "OBL",
                DataType = "ST",
                DataTypeObject = _obligationConverter.ToDormelia(solnonixObject),
                Id = solnonixObject.UserId,
            };

            // Dates whose Specified flag is false are left unset instead of being written as the
            // default date.
            if (solnonixObject.SuspendedFromSpecified)
            {
                order.SuspendedFrom = solnonixObject.SuspendedFrom.ToString("yyyy-MM-dd");
            }

            if (solnonixObject.SuspendedToSpecified)
            {
                order.SuspendedTo = solnonixObject.SuspendedTo.ToString("yyyy-MM-dd");
            }

            return order;
        }
    }
}
