using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_2_0.Schema.Common
{
    /// <summary>
    /// The member order differs from Solnonix 1.x: Street is 0 here and 1 there, while Line is 11 in
    /// both. Map between versions by name.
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
