/*
 * Orders Warren command codes by a fixed priority table rather than by their underlying enum
 * values.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Protocols.Warren_1_0.Entity.Comparers
{
    public class WarrenCommandCodeEnumComparer : IComparer<WarrenCommandCodeEnum>
    {
        public int Compare(WarrenCommandCodeEnum x, WarrenCommandCodeEnum y)
        {
            // Any code missing from _codesOrder makes the indexer throw KeyNotFoundException, so
            // the comparer only handles the three listed codes.
            var xIsSortResponsePriority = _codesOrder[x];
            var yIsSortResponsePriority = _codesOrder[y];
            return xIsSortResponsePriority.CompareTo(yIsSortResponsePriority);
        }

        /// <summary>
        /// A lower number sorts first, so AddWaitingRoomCase (1) comes before
        /// GetNotificationProcessingResult (3).
        /// </summary>
        private Dictionary<WarrenCommandCodeEnum, int> _codesOrder = new Dictionary<WarrenCommandCodeEnum, int>()
        {
            { WarrenCommandCodeEnum.AddWaitingRoomCase, 1 },
            { WarrenCommandCodeEnum.AddExecutiveWaitingRoomCase, 2 },
            { WarrenCommandCodeEnum.GetNotificationProcessingResult, 3 },
        };
    }
}
