/*
 * Converts alimony obligations in the update schema between arrays of Dormelia orders and Solnonix
 * UpdateAlimonyObligation arrays. Unlike the response collection converters, it maps a null input
 * to no empty array, and an empty result going out becomes null. Going out, every payload is
 * checked before any element is converted. Coming back, each Order is rebuilt with OBL/AL tags,
 * keeping only the payload from the item converter's result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class UpdateAlimonyObligationCollectionConverter : IConverter<UpdateAlimonyObligation[], Order[]>
    {
        private readonly IConverter<UpdateAlimonyObligation, Order> _alimonyObligationConverter;

        public UpdateAlimonyObligationCollectionConverter() : this(new UpdateAlimonyObligationConverter())
        {
        }

        public UpdateAlimonyObligationCollectionConverter(IConverter<UpdateAlimonyObligation, Order> alimonyObligationConverter)
        {
            _alimonyObligationConverter = alimonyObligationConverter ?? throw new ArgumentNullException(nameof(alimonyObligationConverter));
        }

        public UpdateAlimonyObligation[] ToSolnonix(Order[] dormeliaObject)
        {
            // The check covers the whole array before any conversion starts, so one wrong payload
            // rejects it all. All returns true for an empty array, and a null element throws
            // NullReferenceException here.
            if (!dormeliaObject.All(o => o.DataTypeObject is AlimonyObligationDataType))
            {
                throw new NotSupportedException("Only AlimonyObligationDataType are supported");
            }

            var obligationArray = new List<UpdateAlimonyObligation>();

            foreach (var order in dormeliaObject)
            {
                obligationArray.Add(_alimonyObligationConverter.ToSolnonix(order));
            }

            // An empty input yields null rather than an empty array; for example, zero orders give
            // null, and two orders give an array of two.
            return obligationArray.Count != 0 ? obligationArray.ToArray() : null;
        }

        public Order[] ToDormelia(UpdateAlimonyObligation[] solnonixObject)
        {
            var obligationArray = new List<Order>();

            // A null array throws NullReferenceException at the foreach.
            foreach (var obligation in solnonixObject)
            {
                // Only DataTypeObject is kept from the item converter's Order; Code, DataType and
                // Id are set here, with Id taken from the obligation's Id.
                obligationArray.Add(new Order
                {
                    Code = "OBL",
                    DataType = "AL",
                    Id = obligation.Id, 
                    DataTypeObject = _alimonyObligationConverter.ToDormelia(obligation).DataTypeObject,
                });
            }

            return obligationArray.ToArray();
        }
    }
}
