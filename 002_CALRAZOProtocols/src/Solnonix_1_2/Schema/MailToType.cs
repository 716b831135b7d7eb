using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_1_2.Schema
{
    /// <summary>
    /// Has the same lower-case members as the Solnonix 1.1 type; the names are the serialized text.
    /// </summary>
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
