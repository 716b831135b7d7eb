namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    /// <summary>
    /// 1-based columns of the order's own fields and of the mail and seat addresses. They fill the
    /// columns that Debtor (7, 10-22) and PObligation (9, 33-40) leave free, so a line's 40 columns
    /// have no gaps.
    /// </summary>
    public enum ColumnEnum
    {
        Code = 1,
        Extensions = 2,
        Status = 3,
        Error = 4,
        ErrorCode = 5,
        ShowProvider = 6,
        CaseId = 8,
        MailAddressLine1 = 23,
        MailAddressLine2 = 24,
        MailAddressLine3 = 25,
        MailAddressLine4 = 26,
        MailAddressCountryCode = 27,
        SeatAddressLine1 = 28,
        SeatAddressLine2 = 29,
        SeatAddressLine3 = 30,
        SeatAddressLine4 = 31,
        SeatAddressCountryCode = 32
    }
}
