using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Input;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public interface INotificationConverter
    {
        /// <summary>
        /// The address type, id and information type are passed in separately because
        /// NotificationDataType does not carry them, so ToDormelia cannot recover them from the order
        /// alone.
        /// </summary>
        NotifyDebtorOrder ToSolnonix(
            NotificationDataType dormeliaObject,
            AddressTypeEnum addressType,
            string id,
            InformationTypeEnum informationTypeEnum);

        NotificationDataType ToDormelia(NotifyDebtorOrder solnonixObject);
    }
}
