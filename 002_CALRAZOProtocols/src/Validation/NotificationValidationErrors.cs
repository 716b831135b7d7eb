/*
 * Error codes for a notification that lacks an address or a shipping mark.
 */
namespace CALRAZO.Protocols.Validation
{
    public static class NotificationValidationErrors
    {
        public const string NotificationAddressNotSpecified = "NotificationAddressNotSpecified";
        public const string ShippingMarkNotSet = "ShippingMarkNotSet";
    }
}
