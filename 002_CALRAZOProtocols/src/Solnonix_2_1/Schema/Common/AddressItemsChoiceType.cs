using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_2_1.Schema.Common
{
    /// <summary>
    /// Has the same members and order as the Solnonix 2.0 type, so the values agree and Street is 0.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public enum AddressItemsChoiceType
    {
        /// <remarks/>
        Street,

        /// <remarks/>
        StreetPrefix,

        /// <remarks/>
        Flat,

        /// <remarks/>
        ZipCode,

        /// <remarks/>
        StreetPostfix,

        /// <remarks/>
        Postscript,

        /// <remarks/>
        City,

        /// <remarks/>
        Description,

        /// <remarks/>
        Post,

        /// <remarks/>
        Building,

        /// <remarks/>
        Country,

        /// <remarks/>
        Line
    }
}
