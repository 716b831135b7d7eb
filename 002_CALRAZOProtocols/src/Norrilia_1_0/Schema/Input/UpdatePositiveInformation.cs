/*
 * Reports a paid obligation with its debtor; here UserId is a child element rather than a userID
 * attribute.
 */
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;
using System.ComponentModel;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.Serializable]
    public class UpdatePositiveInformation
    {
        public string UserId { get; set; }

        public PaidObligationDebtor Debtor { get; set; }

        public PaidObligation PaidObligation { get; set; }

        /// <summary>
        /// The showProvider attribute is left out when it equals All.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("showProvider")]
        [DefaultValue(ShowProviderEnum.All)]
        public ShowProviderEnum ShowProvider { get; set; }
    }
}
