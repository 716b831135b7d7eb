/*
 * Monitor notification recipients, 0 to 3: no one, owner, main user or all users.
 */
namespace CALRAZO.Protocols.Solnonix_2_0.Schema.Common
{
    public enum MonitorNotificationType
    {
        /// <remarks/>
        mnNoOne,

        /// <remarks/>
        mnOwner,

        /// <remarks/>
        mnMainUser,

        /// <remarks/>
        mnAllUsers
    }
}
