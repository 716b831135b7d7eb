namespace CALRAZO.Protocols.Resource
{
    /// <summary>
    /// Keys of the validation error resources, for the rules that name them by constant.
    /// </summary>
    public class TranslationKeys
    {
        public const string Required = "NotEmpty";
        public const string StringLengthNotInRange = "InvalidLength";
    }
}
