/*
 * Monitor event kinds valued 1 to 3; default zero matches none.
 */
namespace CALRAZO.Protocols.Solnonix_2_1.Schema.Output
{
    public enum MonitorEventTypeType
    {
        /// <remarks/>
        maAdd = 1,

        /// <remarks/>
        maUpdate = 2,

        /// <remarks/>
        maRemove = 3,
    }
}
