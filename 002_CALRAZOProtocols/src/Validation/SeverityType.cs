namespace CALRAZO.Protocols.Validation
{
    /// <summary>
    /// Fatal is 0 and Warning is 2, so the numeric value grows as the severity drops and reordering
    /// the members changes any stored or compared values.
    /// </summary>
    public enum SeverityType
    {
        Fatal,
        Error,
        Warning
    }
}
