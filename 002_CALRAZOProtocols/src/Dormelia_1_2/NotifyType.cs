/*
 * Lists the ways a debtor notification can be addressed, including none.
 */
namespace CALRAZO.Protocols.Dormelia_1_2
{
    public enum NotifyType
    {
        None,
        Address,
        RegistredAddress
    }
}
