namespace CALRAZO.Protocols.Validation
{
    public static class SearchValidationErrors
    {
        public const string InvalidAuthorizationDate = "InvalidAuthorizationDate";
        public const string InvalidSearchCriteria = "InvalidSearchCriteria";
    }
}
