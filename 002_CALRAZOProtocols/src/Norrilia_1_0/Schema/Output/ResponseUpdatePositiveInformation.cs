/*
 * Echo of a positive-information update: the debtor, the paid obligation and a showProvider
 * attribute.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable]
    public class ResponseUpdatePositiveInformation
    {
        /// <summary>
        /// Has no XmlAttribute, so UserId is written as a child element here rather than as a
        /// userID attribute.
        /// </summary>
        public string UserId { get; set; }

        public PaidObligationDebtor Debtor { get; set; }

        public PaidObligation PaidObligation { get; set; }

        /// <summary>
        /// The attribute is left out whenever the value equals All.
        /// </summary>
        [XmlAttribute("showProvider")]
        [DefaultValue(ShowProviderEnum.All)]
		public ShowProviderEnum ShowProvider { get; set; }
    }
}
