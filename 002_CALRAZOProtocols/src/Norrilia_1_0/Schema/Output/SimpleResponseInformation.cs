/*
 * Shared base of add and update responses: an optional Error element, delivery and modified
 * timestamps, and a verifyResult flag.
 */
using CALRAZO.Protocols.Norrilia_1_0.Schema.Input;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    [XmlInclude(typeof(AddInformationResponse))]
    [XmlInclude(typeof(UpdateInformationResponse))]
    public class SimpleResponseInformation
    {
        public Error Error { get; set; }

        /// <summary>
        /// Non-nullable, with no Specified flag, so both timestamps are always written.
        /// </summary>
        [XmlAttribute("deliveryDate")]
        public System.DateTime DeliveryDate { get; set; }

        [XmlAttribute("modifiedDate")]
        public System.DateTime ModifiedDate { get; set; }

        /// <summary>
        /// Left out when false, as with the verifyResult attribute of the add request.
        /// </summary>
        [XmlAttribute("verifyResult")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool VerifyResult { get; set; }
    }
}
