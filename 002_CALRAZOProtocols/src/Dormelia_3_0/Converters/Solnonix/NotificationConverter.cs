/*
 * Maps Dormelia notification orders to Solnonix SendNotification requests and back. The payload is
 * wrapped in a NotifyDebtorOrder, and the debtor details are handled by an injected NotifyDebtor
 * converter.
 */
using System;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Input;
using Order = CALRAZO.Protocols.Dormelia_3_0.Entity.Order;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class NotificationConverter : IConverter<InformationManagementOrder, Order>
    {
        private readonly IConverter<NotifyDebtor, Order> _notifyDebtorConverter;

        public NotificationConverter(IConverter<NotifyDebtor, Order> notifyDebtorConverter)
        {
            this._notifyDebtorConverter = notifyDebtorConverter ?? throw new ArgumentNullException(nameof(notifyDebtorConverter));
        }

        public NotificationConverter() : this(new NotifyDebtorConverter())
        {
        }

        public Order ToDormelia(InformationManagementOrder solnonixObject)
        {
            if (solnonixObject == null)
            {
                throw new ArgumentNullException(nameof(solnonixObject));
            }
            
            // Only a NotifyDebtorOrder item is accepted. The result comes solely from its Notify
            // part, so the wrapper's Id and type fields are not carried into the order.
            var notifyDebtorOrder = solnonixObject.Item as NotifyDebtorOrder;
            if (notifyDebtorOrder == null)
            {
                throw new ArgumentException(nameof(notifyDebtorOrder));
            }

            return this._notifyDebtorConverter.ToDormelia(notifyDebtorOrder.Notify);
        }

        public InformationManagementOrder ToSolnonix(Order dormeliaObject)
        {
            if (dormeliaObject == null)
            {
                throw new ArgumentNullException(nameof(dormeliaObject));
            }

            // The outer request Id is the order's line number as text, while the inner
            // NotifyDebtorOrder carries the order's own Id, as in RemoveCaseConverter.
            var informationManagementOrder = new InformationManagementOrder
            {
                InformationManagementOrderType = InformationManagementOrderType.SendNotification,
                Id = dormeliaObject.LineNumber.ToString()
            };

            var notifyDebtorOrder = new NotifyDebtorOrder();
            informationManagementOrder.Item = notifyDebtorOrder;
            // The default NotifyDebtorConverter throws ArgumentException here unless the order's
            // DataTypeObject is a NotificationDataType.
            notifyDebtorOrder.Notify = this._notifyDebtorConverter.ToSolnonix(dormeliaObject);

            notifyDebtorOrder.Id = dormeliaObject.Id;
            // The identifier type and information type are fixed: the order is always addressed by
            // user id as a case.
            notifyDebtorOrder.IdType = IdTypeEnum.UserId;
            notifyDebtorOrder.InformationType = InformationTypeEnum.Case;

            return informationManagementOrder;
        }
    }
}
