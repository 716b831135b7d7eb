using System;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
	/// <summary>
	/// Maps a single regular obligation update between a Dormelia "OBL"/"ST" order and its Solnonix
	/// form.
	/// </summary>
	public class UpdateObligationConverter : IConverter<UpdateObligation, Order>
	{
		private readonly ObligationConverter<UpdateObligation> _obligationConverter;
		public UpdateObligationConverter() : this(new ObligationConverter<UpdateObligation>())
		{ }

		public UpdateObligationConverter(ObligationConverter<UpdateObligation> obligationConverter)
		{
			_obligationConverter = obligationConverter ?? throw new ArgumentNullException(
				                       nameof(obligationConverter));
		}

		public UpdateObligation ToSolnonix(Order dormeliaObject)
		{
			var obligation = _obligationConverter.ToSolnonix( dormeliaObject.DataTypeObject as ObligationDataType);
			obligation.Id = dormeliaObject.Id;
			// The Id copied from the order is always marked as a user Id, matching the check in
			// ToDormelia.
			obligation.IdType = IdTypeEnum.UserId;
			return obligation;
		}

		public Order ToDormelia(UpdateObligation solnonixObject)
		{
			// Only user Ids can be written back to an order Id, so any other Id type is refused.
			if (solnonixObject.IdType != IdTypeEnum.UserId)
				throw new ArgumentException($"IdType should be UserId. It is {solnonixObject.IdType}.");

			var dataType = _obligationConverter.ToDormelia(solnonixObject);

			return new Order
			{
				Code = "OBL",
				DataType = "ST",
				DataTypeObject = dataType,
				Id = solnonixObject.Id
			};
		}
	}
}
