/*
 * Positive-information flags of an obligation: contract original, consent, and whether adding is
 * in progress.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class PositiveInformationData
    {
        public bool HasContractOriginal { get; set; }

        public bool HasConsent { get; set; }

        public bool AddPInfInProgress { get; set; }
    }
}
