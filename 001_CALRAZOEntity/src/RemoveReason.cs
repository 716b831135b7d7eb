namespace CALRAZO.Entity
{
    /// <summary>
    /// Reasons for removal; no member is zero, so the default value matches no name.
    /// </summary>
    public enum RemoveReason
    {
        Paid = 1,
        Cession = 2,
        Other = 3
    }
}
