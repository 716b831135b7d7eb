/*
 * Base of InformationResponse and the SendNotification payload: an optional Error plus ID, IDType
 * and informationType attributes.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class SimpleResponseInformation
    {
        public Error Error { get; set; }

        [XmlAttribute("ID")]
        public string Id { get; set; }

        /// <summary>
        /// IDType is omitted when it equals UserId. The constructor makes a missing attribute read
        /// as UserId.
        /// </summary>
        [XmlAttribute("IDType")]
        [DefaultValue(IdTypeEnum.UserId)]
        public IdTypeEnum IdType { get; set; }

        /// <summary>
        /// No default or Specified switch, so informationType is always written.
        /// </summary>
        [XmlAttribute("informationType")]
        public InformationTypeEnum InformationType { get; set; }

        public SimpleResponseInformation()
        {
            this.IdType = IdTypeEnum.UserId;
        }
    }
}
