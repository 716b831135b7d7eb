/*
 * Delegates the obligation fields to the generic executive obligation converter in both directions
 * and handles only the identity and the envelope. Outbound, it stamps the order Id as a user Id.
 * Inbound, it wraps the result in a fixed "OBL"/"EX" order.
 */
using System;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
	/// <summary>
	/// Maps a single enforcement obligation update between a Dormelia "OBL"/"EX" order and its Solnonix
	/// form.
	/// </summary>
	public class UpdateExecutiveObligationConverter : IConverter<UpdateExecutiveObligation, Order>
	{
		private readonly ExecutiveObligationConverter<UpdateExecutiveObligation> _executiveObligationConverter;
		public UpdateExecutiveObligationConverter() : this(new ExecutiveObligationConverter<UpdateExecutiveObligation>())
		{ }

		public UpdateExecutiveObligationConverter(ExecutiveObligationConverter<UpdateExecutiveObligation> executiveObligationConverter)
		{
			_executiveObligationConverter = executiveObligationConverter ?? throw new ArgumentNullException(
				nameof(executiveObligationConverter));
		}

		public UpdateExecutiveObligation ToSolnonix(Order dormeliaObject)
		{
			if (dormeliaObject == null) throw new ArgumentNullException(nameof(dormeliaObject));
			// A DataTypeObject of any other type, including null, throws ArgumentNullException
			// naming "obligation" rather than ArgumentException.
			if (!(dormeliaObject.DataTypeObject is ExecutiveObligationDataType obligation))
				throw new ArgumentNullException("obligation");
			var executiveObligation = _executiveObligationConverter.ToSolnonix(obligation);
			// Id and IdType are set after the delegated conversion, so they override whatever that
			// conversion produced.
			executiveObligation.Id = dormeliaObject.Id;
			executiveObligation.IdType = IdTypeEnum.UserId;
			return executiveObligation;
		}

		public Order ToDormelia(UpdateExecutiveObligation solnonixObject)
		{
			if (solnonixObject == null) throw new ArgumentNullException(nameof(solnonixObject));

			// The Solnonix IdType is not checked here, unlike the regular obligation converter.
			var dataType = _executiveObligationConverter.ToDormelia(solnonixObject);

			// The result's Id comes from the Solnonix Id, while the code and data type are fixed.
			return new Order
			{
				Code = "OBL",
				DataType = "EX",
				DataTypeObject = dataType,
				Id = solnonixObject.Id
			};
		}
	}
}
