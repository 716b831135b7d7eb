/*
 * Maps one response to an owner change order: either a Case or an Error element, chosen by Item's
 * runtime type, plus the verifyResult and loginName attributes.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ChangeInformationOwnerOrderResponse
    {
        public ChangeInformationOwnerOrderResponse()
        {
            // Matches DefaultValue(false), so a false result is left out of the written XML.
            VerifyResult = false;
        }

        [XmlElement("Case", typeof(ResponseCase))]
        [XmlElement("Error", typeof(Error))]
        public object Item { get; set; }

        [XmlAttribute("verifyResult")]
        [DefaultValue(false)]
        public bool VerifyResult { get; set; }

        [XmlAttribute("loginName")]
        public string LoginName { get; set; }
    }
}
