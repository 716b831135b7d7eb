/*
 * Converts arrays of enforcement obligation updates by passing each element in turn to the
 * single-obligation converter, so output positions match input positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
	public class UpdateExecutiveObligationCollectionConverter : IConverter<UpdateExecutiveObligation[], Order[]>
	{
		private readonly IConverter<UpdateExecutiveObligation, Order> _executiveObligationConverter;

		public UpdateExecutiveObligationCollectionConverter() : this(new UpdateExecutiveObligationConverter())
		{ }

		public UpdateExecutiveObligationCollectionConverter(
			IConverter<UpdateExecutiveObligation, Order> executiveObligationConverter)
		{
			_executiveObligationConverter = executiveObligationConverter ??
			                          throw new ArgumentNullException(nameof(executiveObligationConverter));
		}

		public UpdateExecutiveObligation[] ToSolnonix(Order[] dormeliaObject)
		{
			// Every order must carry an ExecutiveObligationDataType; one mismatch rejects the
			// whole array before anything is converted. An empty array passes this check.
			if (!dormeliaObject.All(o => o.DataTypeObject is ExecutiveObligationDataType))
				throw new NotSupportedException("Only ExecutiveObligationDataType are supported");
			var obligations = new List<UpdateExecutiveObligation>();
			foreach (var order in dormeliaObject )
			{
				obligations.Add(_executiveObligationConverter.ToSolnonix(order));
			}

			// An empty result becomes null rather than an empty array, and the case converter
			// tests for this before adding a group. Example: zero orders give null, two give an
			// array of two.
			return obligations.Count > 0 ? obligations.ToArray() : null;
		}

		public Order[] ToDormelia(UpdateExecutiveObligation[] solnonixObject)
		{
			var orders = new List<Order>();
			foreach (var obligation in solnonixObject)
			{
				// Code, DataType and Id are set here; only DataTypeObject is taken from the single
				// converter's order.
				orders.Add(new Order
				{
					Code = "OBL",
					DataType = "EX",
					Id = obligation.Id,
					DataTypeObject = _executiveObligationConverter.ToDormelia(obligation).DataTypeObject
				});
			}
			return orders.ToArray();
		}
	}
}
