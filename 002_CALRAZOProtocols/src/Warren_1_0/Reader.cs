/*
 * Configures the generic CSV reader for WARREN 1.0 WaitingRoomCase rows. It passes in validators,
 * order parsers, error and field resources, and a comment line container. It then builds one
 * column-to-property map that covers the case and all of its nested entities.
 */
using System.Linq;
using FluentValidation;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Readers;
using CALRAZO.Protocols.Warren_1_0.Entity;
using CALRAZO.Protocols.Warren_1_0.Entity.Validation;
using CALRAZO.Protocols.Warren_1_0.Resources;

namespace CALRAZO.Protocols.Warren_1_0
{
	public class Reader : CsvProtocolReader<WaitingRoomCase, WaitingRoomCase, WaitingRoomCase>
	{
		/// <summary>
		/// The map is registered right after base construction, so it is in place before any read.
		/// </summary>
		public Reader(char separator, int startLine, int startColumn, IValidator<WaitingRoomCase> monitoringValidator, IValidator<WaitingRoomCase> monitoringValidatorBase) : base(monitoringValidator, monitoringValidatorBase, null, startLine, startColumn, separator, new OrderParser<WaitingRoomCase>(), ValidationErrors.ResourceManager, Fields.ResourceManager, new OrderParser<WaitingRoomCase>(), new CsvCommentLineContainer())
		{
			RegisterColumnToPropertyMap();
		}

		/// <summary>
		/// Supplies the default WaitingRoomCaseValidator and WaitingRoomCaseValidatorBase.
		/// </summary>
		public Reader(char separator, int startLine, int startColumn) : this(separator, startLine, startColumn, new WaitingRoomCaseValidator(), new WaitingRoomCaseValidatorBase
		{ })
		{ }

		public void RegisterColumnToPropertyMap()
		{
			// Each entity's static map is converted with a prefix that mirrors where that entity
			// is nested under WaitingRoomCase, such as "Debtor.AddressForMail." or
			// "NotificationData.BankAccount."; the root map gets no prefix.
			var columnToPropertyMap = EntityHelpers.CreateColumnToPropertyMap(WaitingRoomCase.ColumnToPropertyMap, string.Empty);
			var debtorColumnToPropertyMap = EntityHelpers.CreateColumnToPropertyMap(Debtor.ColumnToPropertyMap, "Debtor.");
			var seatAddressColumnToPropertyMap = EntityHelpers.CreateColumnToPropertyMap(SeatAddress.ColumnToPropertyMap, "Debtor.SeatAddress.");
			var residenceAddressColumnToPropertyMap = EntityHelpers.CreateColumnToPropertyMap(ResidenceAddress.ColumnToPropertyMap, "Debtor.ResidenceAddress.");
			var addressForMailColumnToPropertyMap = EntityHelpers.CreateColumnToPropertyMap(AddressForMail.ColumnToPropertyMap, "Debtor.AddressForMail.");
			var obligationColumnToPropertyMap = EntityHelpers.CreateColumnToPropertyMap(Obligation.ColumnToPropertyMap, "Obligation.");
			var notificationDataColumnToPropertyMap = EntityHelpers.CreateColumnToPropertyMap(NotificationData.ColumnToPropertyMap, "NotificationData.");
			var bankAccountColumnToPropertyMap = EntityHelpers.CreateColumnToPropertyMap(BankAccount.ColumnToPropertyMap, "NotificationData.BankAccount.");
			var notificationAddressColumnToPropertyMap = EntityHelpers.CreateColumnToPropertyMap(NotificationAddress.ColumnToPropertyMap, "NotificationData.BankAccount.NotificationAddress.");

			// The partial maps are joined into one dictionary; ToDictionary throws
			// ArgumentException if two maps produce the same key, so keys must be distinct across
			// all of them.
			ColumnToPropertyMap = columnToPropertyMap
				.Concat(debtorColumnToPropertyMap)
				.Concat(seatAddressColumnToPropertyMap)
				.Concat(residenceAddressColumnToPropertyMap)
				.Concat(addressForMailColumnToPropertyMap)
				.Concat(obligationColumnToPropertyMap)
				.Concat(notificationDataColumnToPropertyMap)
				.Concat(bankAccountColumnToPropertyMap)
				.Concat(notificationAddressColumnToPropertyMap)
				.ToDictionary(k => k.Key, v => v.Value);
		}
	}
}
