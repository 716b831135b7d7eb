/*
 * Holds the error code raised when an address type code does not match.
 */
namespace CALRAZO.Protocols.Validation
{
    public static class ConsumerValidationErrors
    {
        public const string InvalidAddressTypeCode = "InvalidAddressTypeCode";
    }
}
