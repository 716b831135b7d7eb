/*
 * Case filter item kinds valued 0 (Arrears) to 3 (LoginName).
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
    /// <remarks/>
    public enum CaseFilterItemTypeEnum
    {
        Arrears,
        DebtorIdentityNumber,
        DeliveryDate,
        LoginName,
    }
}
