/*
 * Converts arrays of regular obligation updates element by element through the single-obligation
 * converter, keeping the input order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
	public class UpdateObligationCollectionConverter : IConverter<UpdateObligation[], Order[]>
	{
		private readonly IConverter<UpdateObligation, Order> _obligationConverter;

		public UpdateObligationCollectionConverter() : this(new UpdateObligationConverter())
		{ }

		public UpdateObligationCollectionConverter(
			IConverter<UpdateObligation, Order> obligationConverter)
		{
			_obligationConverter = obligationConverter ??
			                          throw new ArgumentNullException(nameof(obligationConverter));
		}

		public UpdateObligation[] ToSolnonix(Order[] dormeliaObject)
		{
			// All orders must hold an ObligationDataType, or the whole array is rejected; a null
			// array throws from All.
			if (!dormeliaObject.All(o => o.DataTypeObject is ObligationDataType))
				throw new NotSupportedException("Only ObligationDataType are supported");
			var obligations = new List<UpdateObligation>();
			foreach (var order in dormeliaObject )
			{
				obligations.Add(_obligationConverter.ToSolnonix(order));
			}

			// Zero results give null, not an empty array, and the case converter checks for this
			// before adding the obligations group.
			return obligations.Count > 0 ? obligations.ToArray() : null;
		}

		public Order[] ToDormelia(UpdateObligation[] solnonixObject)
		{
			var orders = new List<Order>();
			foreach (var obligation in solnonixObject)
			{
				// With the default single converter, any obligation whose IdType is not UserId
				// throws here and stops the whole array.
				orders.Add(new Order
				{
					Code = "OBL",
					DataType = "ST",
					Id = obligation.Id,
					DataTypeObject = _obligationConverter.ToDormelia(obligation).DataTypeObject
				});
			}
			return orders.ToArray();
		}
	}
}
