/*
 * Converts a Dormelia consumer case-update order to a Solnonix UpdateInformation request and back.
 * The envelope and debtor are built here. The consumer and each kind of obligation sub-order go
 * through four injected converters, and the parameterless constructor supplies defaults for them.
 * Outbound, sub-orders are sorted by the runtime type of their DataTypeObject into groups in
 * UpdateCase.Items. Inbound, each group present in the case becomes sub-orders again.
 */
using System;
using System.Linq;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Input;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
	public class UpdateCaseConverter : IConverter<InformationManagementOrder, Order>
	{
		/// <summary>
		/// Each converter handles one part of the case in both directions, and the constructor
		/// rejects null for any of them.
		/// </summary>
		private readonly IConverter<Consumer, ConsumerDataType> _consumerConverter;
		private readonly IConverter<UpdateObligation[], Order[]> _obligationsConverter;
		private readonly IConverter<UpdateAlimonyObligation[], Order[]> _alimonyObligationsConverter;
		private readonly IConverter<UpdateExecutiveObligation[], Order[]> _executiveObligationsConverter;

		public UpdateCaseConverter(
			IConverter<Consumer, ConsumerDataType> consumerConverter,
			IConverter<UpdateObligation[], Order[]> obligationsConverter,
			IConverter<UpdateAlimonyObligation[], Order[]> alimonyObligationConverter,
			IConverter<UpdateExecutiveObligation[], Order[]> executiveObligationsConverter)
		{
			_consumerConverter = consumerConverter ?? throw new ArgumentNullException(nameof(consumerConverter));
			_obligationsConverter =
				obligationsConverter ?? throw new ArgumentNullException(nameof(obligationsConverter));
			_alimonyObligationsConverter = alimonyObligationConverter ?? throw new ArgumentNullException(nameof(alimonyObligationConverter));
			_executiveObligationsConverter = executiveObligationsConverter ??
			                                 throw new ArgumentNullException(nameof(executiveObligationsConverter));
		}

		public UpdateCaseConverter()
			: this(
				new ConsumerConverter(),
				new UpdateObligationCollectionConverter(),
				new UpdateAlimonyObligationCollectionConverter(),
				new UpdateExecutiveObligationCollectionConverter())
		{ }

		public InformationManagementOrder ToSolnonix(Order dormeliaObject)
		{
			if (dormeliaObject == null) throw new ArgumentNullException(nameof(dormeliaObject));

			// The Solnonix order Id is the Dormelia line number as text, while the order's own Id goes
			// to the update information below.
			var order = new InformationManagementOrder
			{
				InformationManagementOrderType = InformationManagementOrderType.UpdateInformation,
				Id = dormeliaObject.LineNumber.ToString()
			};

			var informationUpdate = new UpdateInformation();
			order.Item = informationUpdate;
			var updateCase = new UpdateCase();
			informationUpdate.Item = updateCase;

			// True only when Extensions is non-null and contains "V"; a null Extensions gives
			// false, not an exception.
			informationUpdate.VerifyResult = dormeliaObject.Extensions != null && dormeliaObject.Extensions.Contains("V");
			informationUpdate.Id = dormeliaObject.Id;
			updateCase.Debtor = new Debtor();
			// IdType is always UserId and the remove reason always Paid, whatever the Dormelia
			// order holds.
			informationUpdate.IdType = IdTypeEnum.UserId;
			updateCase.ObligationRemoveReason = RemoveReasonEnum.Paid;
			// Any data type other than "CM" throws after the envelope is built, so no partial
			// order is returned.
			if (dormeliaObject.DataType == "CM")
			{
				var consumer = _consumerConverter.ToSolnonix(dormeliaObject.DataTypeObject as ConsumerDataType);
				updateCase.Debtor.Item = consumer;
			}
			else
			{
				throw new NotSupportedException("Only consumer is supported");
			}

			// Alimony sub-orders take precedence: if any convert, Items holds only the alimony
			// group, and regular and executive sub-orders are not sent. Example: sub-orders AL, ST
			// and EX give one UpdateCaseAlimonyObligations of length 1. SubOrders must not be
			// null, because Where throws on a null source.
			var alimonyObligations = _alimonyObligationsConverter.ToSolnonix(dormeliaObject.SubOrders.Where(o => o.DataTypeObject is AlimonyObligationDataType).ToArray());
			if (alimonyObligations != null && alimonyObligations.Length > 0)
				updateCase.Items = new object[] { new UpdateCaseAlimonyObligations { AlimonyObligation = alimonyObligations } };
			else
			{
				// The null checks cover collection converters that return null for no input, as
				// the default ones do. Example: ST, ST and EX give Items holding
				// UpdateCaseObligations with 2 and UpdateCaseExecutiveObligations with 1. When no
				// sub-orders match, Items is an empty array.
				var obligations =
					_obligationsConverter.ToSolnonix(
						dormeliaObject.SubOrders
							.Where(o => o.DataTypeObject is ObligationDataType)
							.ToArray());
				var executiveObligations =
					_executiveObligationsConverter.ToSolnonix(
						dormeliaObject.SubOrders
							.Where(o => o.DataTypeObject is ExecutiveObligationDataType)
							.ToArray());
				var items = new System.Collections.Generic.List<object>();
				if (obligations != null && obligations.Length > 0)
					items.Add(new UpdateCaseObligations { Obligation = obligations });
				if (executiveObligations != null && executiveObligations.Length > 0)
					items.Add(new UpdateCaseExecutiveObligations { ExecutiveObligation = executiveObligations });
				updateCase.Items = items.ToArray();
			}

			return order;
		}

		public Order ToDormelia(InformationManagementOrder solnonixObject)
		{
			if (solnonixObject == null) throw new ArgumentNullException(nameof(solnonixObject));
			if (solnonixObject.InformationManagementOrderType != InformationManagementOrderType.UpdateInformation)
				throw new NotSupportedException($@"Only InformationManagementOrderType.UpdateInformation is allowed. Passed = {solnonixObject.InformationManagementOrderType}");

			var order = new Order
			{
				Code = "OBL",
				DataType = "CM"
			};
			// The item must be an UpdateInformation wrapping an UpdateCase whose debtor is a
			// Consumer. The resulting order gets no Id or line number from the request.
			var updateCase = (solnonixObject.Item as UpdateInformation).Item as UpdateCase;
			var dataType = _consumerConverter.ToDormelia(updateCase.Debtor.Item as Consumer);
			order.DataTypeObject = dataType;
			order.SubOrders = new System.Collections.Generic.List<Order>();

			// A group absent from the case is replaced by one with an empty array, so each
			// collection converter gets an empty array rather than null.
			var alimonyObligations = updateCase.GetUpdateCaseObligations<UpdateCaseAlimonyObligations>() ??
			                  new UpdateCaseAlimonyObligations
			                  {
				                  AlimonyObligation = new UpdateAlimonyObligation[] {}
			                  };
			var executiveObligations = updateCase.GetUpdateCaseObligations<UpdateCaseExecutiveObligations>() ??
			                           new UpdateCaseExecutiveObligations
			                           {
				                           ExecutiveObligation = new UpdateExecutiveObligation[] { }
			                           };
			var obligations = updateCase.GetUpdateCaseObligations<UpdateCaseObligations>() ??
			                  new UpdateCaseObligations
			                  {
				                  Obligation = new UpdateObligation[] {}
			                  };

			// Sub-orders are appended alimony first, then executive, then regular, which is not
			// the grouping order used by ToSolnonix.
			order.SubOrders.AddRange(_alimonyObligationsConverter.ToDormelia(alimonyObligations.AlimonyObligation));
			order.SubOrders.AddRange(_executiveObligationsConverter.ToDormelia(executiveObligations.ExecutiveObligation));
			order.SubOrders.AddRange(_obligationsConverter.ToDormelia(obligations.Obligation));
			return order;
		}
	}
}
