/*
 * Extends the simple response with one optional payload and a verifyResult flag.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class InformationResponse : SimpleResponseInformation
    {
        /// <summary>
        /// Each element name here maps to a distinct type, so the runtime type alone picks the
        /// element and no choice identifier is needed. A null Item writes no payload element.
        /// </summary>
        [XmlElement("AlimonyObligationInformation", typeof(ResponseAlimonyObligation))]
        [XmlElement("Case", typeof(InformationResponseCase))]
        [XmlElement("PaidObligationCase", typeof(ResponsePaidObligationCase))]
        [XmlElement("ExecutiveObligationInformation", typeof(ResponseExecutiveObligation))]
        [XmlElement("ObligationInformation", typeof(ResponseObligation))]
        [XmlElement("PaidObligationInformation", typeof(ResponsePaidObligation))]
        public object Item { get; set; }

        /// <summary>
        /// The attribute is written only when true. When it is absent on read, the constructor's
        /// false stands.
        /// </summary>
        [XmlAttribute("verifyResult")]
        [DefaultValue(false)]
        public bool VerifyResult { get; set; }

        public InformationResponse()
        {
            this.VerifyResult = false;
        }
    }
}
