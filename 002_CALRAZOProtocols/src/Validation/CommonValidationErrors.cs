/*
 * Shared validation error codes: four string constants, each equal to its own name.
 */
namespace CALRAZO.Protocols.Validation
{
    public static class CommonValidationErrors
    {
        public const string NotEmpty = "NotEmpty";

        public const string InvalidLength = "InvalidLength";

        public const string InvalidDataType = "InvalidDataType";

        public const string InvalidFormat = "InvalidFormat";
    }
}
