namespace CALRAZO.Protocols.Solnonix_2_1.Schema.Common
{
    /// <remarks/>
    public enum MonitorNotificationType
    {
        /// <remarks/>
        mnNoOne,

        /// <remarks/>
        mnOwner,

        /// <remarks/>
        mnMainUser,

        /// <remarks/>
        mnAllUsers,
    }
}
