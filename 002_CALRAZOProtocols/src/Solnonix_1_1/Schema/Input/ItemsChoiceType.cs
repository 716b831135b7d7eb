/*
 * The twelve kinds of address item in Solnonix 1.1 input, numbered 0 to 11 in declaration order,
 * with StreetPrefix at 0 and Street at 1.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_1_1.Schema.Input
{
    /// <summary>
    /// IncludeInSchema = false leaves this enum out of XML schemas generated from these types.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        /// <remarks/>
        StreetPrefix,

        /// <remarks/>
        Street,

        /// <remarks/>
        StreetPostfix,

        /// <remarks/>
        Building,

        /// <remarks/>
        Flat,

        /// <remarks/>
        City,

        /// <remarks/>
        ZipCode,

        /// <remarks/>
        Post,

        /// <remarks/>
        Country,

        /// <remarks/>
        Description,

        /// <remarks/>
        Postscript,

        /// <remarks/>
        Line,
    }
}
