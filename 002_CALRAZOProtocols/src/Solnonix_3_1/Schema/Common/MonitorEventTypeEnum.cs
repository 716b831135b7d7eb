/*
 * Monitor event kinds, twelve members valued 0 (Add) to 11 (RemoveQuicklyPaidPositiveInformation);
 * the positive-information add, update and remove kinds come in two triples after Search (5).
 */
using System;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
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
