/*
 * Monitor event kinds from Add (0) to RemoveQuicklyPaidPositiveInformation (11); members take
 * implicit values in declaration order, so new ones go last to keep stored numbers.
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
    /// <remarks/>
    [Serializable]
    public enum MonitorEventTypeEnum
    {
        Add,
        Update,
        Remove,
        Suspend,
        Unsuspend,
        Search,
        AddPositiveInformation,
        UpdatePositiveInformation,
        RemovePositiveInformation,
        AddQuicklyPaidPositiveInformation,
        UpdateQuicklyPaidPositiveInformation,
        RemoveQuicklyPaidPositiveInformation
    }
}
