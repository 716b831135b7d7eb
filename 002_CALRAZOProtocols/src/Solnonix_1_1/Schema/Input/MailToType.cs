/*
 * Mail recipients: owner, main or all. XmlSerializer writes member names, so the lower case is the
 * text that appears.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_1_1.Schema.Input
{
    public enum MailToType
    {
        /// <remarks/>
        owner,
        /// <remarks/>
        main,
        /// <remarks/>
        all
    }
}
