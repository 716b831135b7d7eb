/*
 * Converts a consumer case between a root Dormelia Order and a Solnonix ResponseCase subtype.
 * Going out, the root must be tagged CM. Its consumer payload becomes the Debtor item, and its
 * SubOrders are split by Code OBL and DataType ST, AL or EX into three obligation arrays, each
 * handled by its own collection converter. Coming back, the debtor must be a Consumer, and the
 * three arrays are converted and appended to one SubOrders list in the order standard, alimony,
 * executive. On the Dormelia side, suspension dates are strings in the yyyy-MM-dd format.
 */
using System;
using System.Linq;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    /// <summary>
    /// Generic so that any ResponseCase subtype can share this mapping; the new() constraint lets
    /// ToSolnonix create the target instance.
    /// </summary>
    public class ResponseCaseBaseConverter<TO>
        where TO : ResponseCase, new()
    {
        private readonly IConverter<Consumer, ConsumerDataType> _consumerConverter;
        private readonly IConverter<ResponseObligation[], Order[]> _obligationsConverter;
        private readonly IConverter<ResponseAlimonyObligation[], Order[]> _alimonyObligationsConverter;
        private readonly IConverter<ResponseExecutiveObligation[], Order[]> _executiveObligationsConverter;

        public ResponseCaseBaseConverter() : this(
            new ConsumerConverter(),
            new ResponseObligationCollectionConverter(),
            new ResponseAlimonyObligationCollectionConverter(),
            new ResponseExecutiveObligationCollectionConverter())
        {
        }

        public ResponseCaseBaseConverter(
            IConverter<Consumer, ConsumerDataType> consumerConverter,
            IConverter<ResponseObligation[], Order[]> obligationsConverter,
            IConverter<ResponseAlimonyObligation[], Order[]> alimonyObligationsConverter,
            IConverter<ResponseExecutiveObligation[], Order[]> executiveObligationsConverter)
        {
            // All four converters are mandatory, so a null one fails at construction rather than
            // on the first conversion.
            _consumerConverter = consumerConverter ?? throw new ArgumentNullException(nameof(consumerConverter));
            _executiveObligationsConverter = executiveObligationsConverter ?? throw new ArgumentNullException(nameof(executiveObligationsConverter));
            _alimonyObligationsConverter = alimonyObligationsConverter ?? throw new ArgumentNullException(nameof(alimonyObligationsConverter));
            _obligationsConverter = obligationsConverter ?? throw new ArgumentNullException(nameof(obligationsConverter));
        }

        public TO ToSolnonix(Order dormeliaObject)
        {
            if (dormeliaObject == null)
            {
                throw new ArgumentNullException(nameof(dormeliaObject));
            }

            // Only DataType is checked; the root's Code is neither read nor required.
            if (dormeliaObject.DataType != "CM")
            {
                throw new ArgumentException($"{nameof(dormeliaObject)}.{nameof(dormeliaObject.DataType)} should be DataTypeCode.Consumer. Actual value is {dormeliaObject.DataType}");
            }

            // Debtor is created empty here so that its Item can be filled from the consumer
            // payload below.
            var solnonixResponseCase = new TO
            {
                UserId = dormeliaObject.Id,
                SuspendedFrom = dormeliaObject.SuspendedFrom.ToDate(),
                SuspendedTo = dormeliaObject.SuspendedTo.ToDate(),
                Debtor = new Debtor()
            };

            // Because of the as cast, a payload that is not a ConsumerDataType reaches the
            // consumer converter as null instead of failing here.
            solnonixResponseCase.Debtor.Item = _consumerConverter.ToSolnonix(dormeliaObject.DataTypeObject as ConsumerDataType);
            // Sub-orders that match none of the three tag pairs are dropped; for example,
            // SubOrders [OBL/ST, OBL/AL, OBL/ST, XYZ/ST] yield two obligations, one alimony
            // obligation and no executive ones. A null SubOrders list makes Where throw
            // ArgumentNullException.
            solnonixResponseCase.Obligations = _obligationsConverter.ToSolnonix(dormeliaObject.SubOrders.Where(x => x.Code == "OBL" && x.DataType == "ST").ToArray());
            solnonixResponseCase.AlimonyObligations = _alimonyObligationsConverter.ToSolnonix(dormeliaObject.SubOrders.Where(x => x.Code == "OBL" && x.DataType == "AL").ToArray());
            solnonixResponseCase.ExecutiveObligations = _executiveObligationsConverter.ToSolnonix(dormeliaObject.SubOrders.Where(x => x.Code == "OBL" && x.DataType == "EX").ToArray());
            return solnonixResponseCase;
        }

        public Order ToDormelia(TO solnonixObject)
        {
            if (solnonixObject == null)
            {
                throw new ArgumentNullException(nameof(solnonixObject));
            }

            // An unspecified Solnonix date becomes a null string rather than the formatted default
            // date.
            var dormeliaOrder = new Order
            {
                Id = solnonixObject.UserId,
                SuspendedFrom = solnonixObject.SuspendedFromSpecified ? solnonixObject.SuspendedFrom.ToString("yyyy-MM-dd") : null,
                SuspendedTo = solnonixObject.SuspendedToSpecified ? solnonixObject.SuspendedTo.ToString("yyyy-MM-dd") : null
            };

            // A null Item fails the pattern match and throws NotSupportedException; a null Debtor
            // throws NullReferenceException before the match runs.
            if (!(solnonixObject.Debtor.Item is Consumer consumer))
            {
                throw new NotSupportedException("Only consumer is supported");
            }

            // Writing CM here lets the result pass the DataType check in ToSolnonix; Code is left
            // unset.
            dormeliaOrder.DataType = "CM";
            dormeliaOrder.DataTypeObject = _consumerConverter.ToDormelia(consumer);

            // The default collection converters map a null array to an empty one, so AddRange
            // receives no null with those converters.
            dormeliaOrder.SubOrders = new System.Collections.Generic.List<Order>();
            dormeliaOrder.SubOrders.AddRange(_obligationsConverter.ToDormelia(solnonixObject.Obligations));
            dormeliaOrder.SubOrders.AddRange(_alimonyObligationsConverter.ToDormelia(solnonixObject.AlimonyObligations));
            dormeliaOrder.SubOrders.AddRange(_executiveObligationsConverter.ToDormelia(solnonixObject.ExecutiveObligations));

            return dormeliaOrder;
        }
    }
}
