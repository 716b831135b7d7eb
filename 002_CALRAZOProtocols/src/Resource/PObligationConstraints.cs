namespace CALRAZO.Protocols.Resource
{
    /// <summary>
    /// Limits of a positive obligation's fields.
    /// </summary>
    public class PObligationConstraints
    {
        public const int ObligationIdMinLength = 1;
        public const int ObligationIdMaxLength = 128;
    }
}
