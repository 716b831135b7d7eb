/*
 * Holds either an Error or a Result element carrying a VerificationResult, told apart by element
 * name.
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class GetInformationsVerificationEventsResponse
    {
        [XmlElement("Error", typeof(Error))]
        [XmlElement("Result", typeof(VerificationResult))]
        public object Item { get; set; }
    }
}
