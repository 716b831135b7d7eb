/*
 * Echo of a regulations acceptance: the regulation id, the acceptance time and the client IP, all
 * as elements.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class ResponseRegulationsAcceptance
    {
        public string RegulationsId { get; set; }

        public System.DateTime AcceptanceDate { get; set; }

        public string ClientIP { get; set; }
    }
}
