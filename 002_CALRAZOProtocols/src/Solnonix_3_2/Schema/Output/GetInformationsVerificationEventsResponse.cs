/*
 * Response carrying either an Error element or a Result element with the verification outcome,
 * chosen by Item's type.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class GetInformationsVerificationEventsResponse
    {
        [XmlElement("Error", typeof(Error))]
        [XmlElement("Result", typeof(VerificationResult))]
        public object Item { get; set; }
    }
}
