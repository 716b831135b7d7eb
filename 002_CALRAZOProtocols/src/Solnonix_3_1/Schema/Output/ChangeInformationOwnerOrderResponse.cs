/*
 * Response element that holds either a Case or an Error, chosen by Item's runtime type, together
 * with verifyResult and loginName attributes.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{

    [XmlType(AnonymousType = true)]
    [Serializable]
    public class ChangeInformationOwnerOrderResponse
    {
        public ChangeInformationOwnerOrderResponse()
        {
            VerifyResult = false;
        }

        [XmlElement("Case", typeof(ResponseCase))]
        [XmlElement("Error", typeof(Error))]
        public object Item { get; set; }
        /// <summary>
        /// Because of DefaultValue(false), the serializer omits verifyResult when it is false, so
        /// it only appears as verifyResult="true".
        /// </summary>
        [XmlAttribute("verifyResult")]
        [System.ComponentModel.DefaultValue(false)]
        public bool VerifyResult { get; set; }
        [XmlAttribute("loginName")]
        public string LoginName { get; set; }
    }
}
