using System;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
	/// <summary>
	/// Maps a single alimony obligation update between a Dormelia "OBL"/"AL" order and its Solnonix
	/// form, keeping the order Id as the obligation Id.
	/// </summary>
	public class UpdateAlimonyObligationConverter : IConverter<UpdateAlimonyObligation, Order>
	{
		private readonly AlimonyObligationConverter<UpdateAlimonyObligation> _alimonyObligationConverter;

		public UpdateAlimonyObligationConverter() : this(new AlimonyObligationConverter<UpdateAlimonyObligation>())
		{ }

		public UpdateAlimonyObligationConverter(
			AlimonyObligationConverter<UpdateAlimonyObligation> alimonyObligationConverter)
		{
			_alimonyObligationConverter = alimonyObligationConverter ??
			                              throw new ArgumentNullException(nameof(alimonyObligationConverter));
		}

		public UpdateAlimonyObligation ToSolnonix(Order dormeliaObject)
		{
			if (dormeliaObject == null) throw new ArgumentNullException(nameof(dormeliaObject));

			// The order's data type object must be an alimony obligation; anything else, including
			// null, is rejected instead of converted.
			var obligation = dormeliaObject.DataTypeObject as AlimonyObligationDataType;
			if (obligation == null) throw new ArgumentException("dormeliaObject.DataTypeObject have to be AlimonyObligationDataType.");
			var alimonyObligation = _alimonyObligationConverter.ToSolnonix(obligation);
			alimonyObligation.Id = dormeliaObject.Id;
			// The Id copied from the order is always marked as a user Id on the Solnonix side.
			alimonyObligation.IdType = IdTypeEnum.UserId;
			return alimonyObligation;
		}

		public Order ToDormelia(UpdateAlimonyObligation solnonixObject)
		{
			// The Solnonix IdType is not carried back; the resulting order keeps only the Id.
			var dataType = _alimonyObligationConverter.ToDormelia(solnonixObject);

			return new Order
			{
				Code = "OBL",
				DataType = "AL",
				DataTypeObject = dataType,
				Id = solnonixObject.Id
			};
		}
	}
}
