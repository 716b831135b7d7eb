namespace CALRAZO.Entity
{
    /// <summary>
    /// Phone line kinds; Unknown is -1, so the zero default means Landline.
    /// </summary>
    public enum PhoneType
    {
        Unknown = -1,
        Landline = 0,
        Mobile = 1,
        Fax = 2
    }
}
