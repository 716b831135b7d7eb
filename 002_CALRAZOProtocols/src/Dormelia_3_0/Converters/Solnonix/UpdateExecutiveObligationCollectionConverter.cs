using System;
using System.Collections.Generic;
using System.Linq;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
	/// <summary>
	/// Converts a list of enforcement obligation updates, one order per item, in input order.
	/// </summary>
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
			// A single sub-order of another data type rejects the whole batch before any item is
			// converted.
			if (!dormeliaObject.All(o => o.DataTypeObject is ExecutiveObligationDataType))
				throw new NotSupportedException("Only ExecutiveObligationDataType are supported");
			var collIndicators = new List<UpdateExecutiveObligation>();
			foreach (var order in dormeliaObject )
			{
				collIndicators.Add(_executiveObligationConverter.ToSolnonix(order));
			}

			// An empty input yields null, not an empty array; callers treat null as "no
			// enforcement obligations".
			return collIndicators.Count > 0 ? collIndicators.ToArray() : null;
		}

		public Order[] ToDormelia(UpdateExecutiveObligation[] solnonixObject)
		{
			var out1 = new List<Order>();
			foreach (var indicator in solnonixObject)
			{
				out1.Add(new Order
				{
					Code = "OBL",
					DataType = "EX",
					Id = indicator.Id,
					DataTypeObject = _executiveObligationConverter.ToDormelia(indicator).DataTypeObject
				});
			}
			return out1.ToArray();
		}
	}
}
