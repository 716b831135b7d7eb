/*
 * One information result in a response. It holds an optional Error and an Item whose element name
 * follows its runtime type among six, with ID, IDType, informationType and verifyResult
 * attributes. Each Item type here has its own element name, so no choice identifier is needed.
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    /// <summary>
    /// informationType has no DefaultValue or Specified flag, so it is always written, even at the
    /// enum's zero value.
    /// </summary>
    [Serializable]
    public class InformationResponse
    {
        public InformationResponse()
        {
            // Match the DefaultValues, so IDType and verifyResult are written only when they differ.
            this.IdType = IdTypeEnum.UserId;
            this.VerifyResult = false;
        }

        /// <remarks/>
        public Error Error { get; set; }

        /// <remarks/>
        [XmlElement("AlimonyObligationInformation", typeof(ResponseAlimonyObligation))]
        [XmlElement("Case", typeof(InformationResponseCase))]
        [XmlElement("PaidObligationCase", typeof(ResponsePaidObligationCase))]
        [XmlElement("ExecutiveObligationInformation", typeof(ResponseExecutiveObligation))]
        [XmlElement("ObligationInformation", typeof(ResponseObligation))]
        [XmlElement("PaidObligationInformation", typeof(ResponsePaidObligation))]
        public object Item { get; set; }

        /// <remarks/>
        [XmlAttribute("ID")]
        public string Id { get; set; }

        /// <remarks/>
        [XmlAttribute("IDType")]
        [DefaultValue(IdTypeEnum.UserId)]
        public IdTypeEnum IdType { get; set; }

        /// <remarks/>
        [XmlAttribute("informationType")]
        public InformationTypeEnum InformationType { get; set; }

        /// <remarks/>
        [XmlAttribute("verifyResult")]
        [DefaultValue(false)]
        public bool VerifyResult { get; set; }
    }
}
