/*
 * Current status of an obligation: two status enums, the positive and negative information
 * details, and whether it is on hold.
 */
using System;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class ObligationState
    {
        public ObligationStatusEnum ObligationStatus { get; set; }

        public InformationStatusEnum InformationStatus { get; set; }

        public PositiveInformationData PositiveInformationData { get; set; }

        public NegativeInformationData NegativeInformationData { get; set; }

        public bool OnHold { get; set; }
    }
}
