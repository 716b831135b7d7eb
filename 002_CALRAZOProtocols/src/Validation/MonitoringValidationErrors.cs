/*
 * Holds the resource keys that validation rules attach to failures, for example through
 * WithResKey, so that messages can be looked up by key. The const keys are compiled into their
 * callers, while the static string fields are read at run time and can be reassigned.
 */
namespace CALRAZO.Protocols.Validation
{
    public static class MonitoringValidationErrors
    {
        public const string InvalidCode = "InvalidCode";
        public const string MissingCode = "MissingCode";
        public const string MissingTaxId = "MissingTaxId";
        public const string MissingPersonToInform = "MissingPersonToInform";
        public const string InvalidPersonToInform = "InvalidPersonToInform";
        public const string MissingDateFrom = "MissingDateFrom";
        public const string MissingDescription = "MissingDescription";

        public static string InvaliDateFromFormat = "InvaliDateFromFormat";
        public static string InvaliDateToFormat = "InvaliDateToFormat";

        public const string IncorrectTaxId = "IncorrectTaxId";

        public static string InvalidTaxIdLength = "InvalidTaxIdLength";
        public static string InvalidDescriptionLength = "InvalidDescriptionLength";
        public static string InvalidOwnerLoginNameLength = "InvalidOwnerLoginNameLength";
    }
}
