/*
 * Wraps the filter for an obligations information query as a single Filter element.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public class GetObligationsInfo
    {
        public ObligationsInfoFilter Filter { get; set; }

    }
}
