using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_1_2.Schema
{
    /// <summary>
    /// Uses the same order as the Solnonix 1.1 enum, so Street is 1 here. In Solnonix 2.0 and 2.1 Street
    /// is 0, so convert between versions by name, not by number.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public enum AddressItemsChoiceType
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
